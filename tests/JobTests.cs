using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Vuforia;
using Xunit;

// One class, so the tests that share Vuforia's and Time's statics never run in parallel.
public class JobTests
{
	static string Output (Action action)
	{
		var output = new StringWriter ();
		Console.SetOut (output);
		action ();
		return output.ToString ();
	}

	static Scene Started (bool stereo)
	{
		var scene = new Scene (stereo);
		scene.Send ("Start");
		return scene;
	}

	static void AssertMono (ARVRToggleController rig)
	{
		var vuforia = VuforiaBehaviour.Instance;
		Assert.True (rig.isMonoMode);
		Assert.Same (rig.monoAnchorPoint.transform, vuforia.CentralAnchorPoint);
		Assert.Same (rig.monoAnchorPoint.transform, vuforia.ParentAnchorPoint);
		Assert.Same (rig.monoCamera, vuforia.PrimaryCamera);
		Assert.Null (vuforia.SecondaryCamera);
		Assert.Null (vuforia.Headset);
		Assert.True (CameraDevice.Instance.IsRunning);
		Assert.False (rig.cardboardHead.activeSelf);
		Assert.True (rig.monoAnchorPoint.activeSelf);
		Assert.True (rig.MonoOnlyObjects[0].activeSelf);
		Assert.False (rig.StereoOnlyObjects[0].activeSelf);
	}

	static void AssertStereo (ARVRToggleController rig)
	{
		var vuforia = VuforiaBehaviour.Instance;
		Assert.False (rig.isMonoMode);
		Assert.Same (rig.cardboardHead.transform, vuforia.CentralAnchorPoint);
		Assert.Same (rig.cardboardHead.transform, vuforia.ParentAnchorPoint);
		Assert.Same (rig.cardboardCameraLeft, vuforia.PrimaryCamera);
		Assert.Same (rig.cardboardCameraRight, vuforia.SecondaryCamera);
		Assert.Equal ("Cardboard", vuforia.Headset);
		Assert.True (CameraDevice.Instance.IsRunning);
		Assert.True (rig.cardboardHead.activeSelf);
		Assert.False (rig.monoAnchorPoint.activeSelf);
		Assert.True (rig.StereoOnlyObjects[0].activeSelf);
		Assert.False (rig.MonoOnlyObjects[0].activeSelf);
	}

	[Fact]
	public void StartsHandheld ()
	{
		Scene scene = null;
		Assert.Contains ("ToggleARVRMode - Start", Output (() => scene = Started (false)));
		AssertMono (scene.rig);
	}

	[Fact]
	public void StartsInCardboard ()
	{
		AssertStereo (Started (true).rig);
	}

	[Fact]
	public void ToggleSwitchesModeAndBack ()
	{
		var scene = Started (false);
		var printed = Output (() => scene.Send ("ToggleARVRMode"));
		Assert.Contains ("ToggleARVRMode\n", printed);
		Assert.Contains ("ToggleARVRMode Mono?:False", printed);
		AssertStereo (scene.rig);
		scene.Send ("ToggleARVRMode");
		AssertMono (scene.rig);
	}

	[Fact]
	public void FinishedObjectsShowForCurrentViewAndStayOnToggle ()
	{
		var rig = Started (false).rig;
		rig.loadFinishedObjects ();
		Assert.True (rig.MonoOnlyFinishedObjects[0].activeSelf);
		Assert.False (rig.StereoOnlyFinishedObjects[0].activeSelf);
		rig.ToggleARVRMode ();
		Assert.True (rig.MonoOnlyFinishedObjects[0].activeSelf);
		rig.loadFinishedObjects ();
		Assert.True (rig.StereoOnlyFinishedObjects[0].activeSelf);
		Assert.False (rig.MonoOnlyFinishedObjects[0].activeSelf);
	}

	[Fact]
	public void HideAllFinishedObjects ()
	{
		var scene = Started (true);
		scene.Send ("loadFinishedObjects");
		scene.Send ("HideAllFinishedObjects");
		Assert.False (scene.rig.StereoOnlyFinishedObjects[0].activeSelf);
		Assert.False (scene.rig.MonoOnlyFinishedObjects[0].activeSelf);
	}

	[Fact]
	public void BannerLoadsAtStart ()
	{
		var printed = Output (() => Started (false));
		Assert.Contains ("Banner created: ca-app-pub-0000000000000000/0000000000, 320x50, Top", printed);
		Assert.Contains ("Banner loaded", printed);
	}

	[Fact]
	public void ShowMarkerOpensNameCard ()
	{
		var scene = Started (false);
		Assert.Equal ("OpenURL http://www.cardmarker.example/ios/namecard.jpg\n", Output (() => scene.Send ("showMarker")));
	}

	[Fact]
	public void MoverFliesAlongFacingAtStart ()
	{
		var body = Started (false).flyer;
		var expected = body.transform.forward * 5;
		Assert.Equal (expected, body.velocity);
		Assert.NotEqual (0, expected.x);
		body.transform.RotateAround (body.transform.position, new Vector3 (0, 1, 0), 90);
		Assert.Equal (expected, body.velocity);
	}

	[Fact]
	public void RandomRotatorSpinsWithinTumble ()
	{
		var spin = Started (false).flyer.angularVelocity;
		var other = new GameObject ("Other");
		other.AddComponent<Rigidbody> ();
		other.AddComponent<RandomRotator> ().tumble = 2;
		other.SendMessage ("Start");
		Assert.InRange (spin.x * spin.x + spin.y * spin.y + spin.z * spin.z, 0.0001f, 4.0001f);
		Assert.NotEqual (spin, other.GetComponent<Rigidbody> ().angularVelocity);
	}

	[Fact]
	public void RotatorOrbitsCentreEachUpdate ()
	{
		var scene = Started (false);
		Time.deltaTime = 0.5f;
		scene.Send ("Update");
		var angle = 0.5f * scene.rotator.AngularVelocity * MathF.PI / 180;
		var position = scene.rotator.transform.position;
		Assert.Equal (2 * MathF.Sin (angle), position.x, 4);
		Assert.Equal (5 + 2 * MathF.Cos (angle), position.z, 4);
	}

	[Fact]
	public void RotatorRandomSpeedIsWholeAndBelowMax ()
	{
		var speeds = Enumerable.Range (0, 200).Select (i => Started (false).rotator.AngularVelocity).Distinct ().OrderBy (s => s);
		Assert.Equal (new float[] { 5, 6, 7, 8, 9 }, speeds);
	}
}
