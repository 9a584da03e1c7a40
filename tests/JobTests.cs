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

	static void AssertMode (ARVRToggleController rig, bool mono)
	{
		var vuforia = VuforiaBehaviour.Instance;
		// Mono expects the handheld anchor and camera, stereo the Cardboard head, left and right
		// cameras and the Cardboard headset.
		var anchor = mono ? rig.monoAnchorPoint : rig.cardboardHead;
		Assert.Equal (mono, rig.isMonoMode);
		Assert.Same (anchor.transform, vuforia.CentralAnchorPoint);
		Assert.Same (anchor.transform, vuforia.ParentAnchorPoint);
		Assert.Same (mono ? rig.monoCamera : rig.cardboardCameraLeft, vuforia.PrimaryCamera);
		Assert.Same (mono ? null : rig.cardboardCameraRight, vuforia.SecondaryCamera);
		Assert.Equal (mono ? null : "Cardboard", vuforia.Headset);
		Assert.True (CameraDevice.Instance.IsRunning);
		// Active flags are checked both ways: in mono the mono-side objects are on and the
		// stereo-side ones off, in stereo the reverse.
		Assert.Equal (mono, rig.monoAnchorPoint.activeSelf);
		Assert.NotEqual (mono, rig.cardboardHead.activeSelf);
		Assert.Equal (mono, rig.MonoOnlyObjects[0].activeSelf);
		Assert.NotEqual (mono, rig.StereoOnlyObjects[0].activeSelf);
	}

	[Fact]
	public void StartsHandheld ()
	{
		Scene scene = null;
		Assert.Contains ("ToggleARVRMode - Start", Output (() => scene = Started (false)));
		AssertMode (scene.rig, true);
	}

	[Fact]
	public void StartsInCardboard ()
	{
		AssertMode (Started (true).rig, false);
	}

	[Fact]
	public void ToggleSwitchesModeAndBack ()
	{
		var scene = Started (false);
		var printed = Output (() => scene.Send ("ToggleARVRMode"));
		// The newline makes this match a line ending right after the name, apart from the longer
		// Mono?: line.
		Assert.Contains ("ToggleARVRMode\n", printed);
		Assert.Contains ("ToggleARVRMode Mono?:False", printed);
		AssertMode (scene.rig, false);
		scene.Send ("ToggleARVRMode");
		AssertMode (scene.rig, true);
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
		// With the flyer's forward at about (0.50, 0, 0.87), the expected velocity is about (2.50,
		// 0, 4.33); the x check shows that turn took effect.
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
		// Squared length must fall in (0, 4] with a little slack, 4 being tumble 2 squared; a spin
		// of (1, 1, 1) gives 3 and passes.
		Assert.InRange (spin.x * spin.x + spin.y * spin.y + spin.z * spin.z, 0.0001f, 4.0001f);
		Assert.NotEqual (spin, other.GetComponent<Rigidbody> ().angularVelocity);
	}

	[Fact]
	public void RotatorOrbitsCentreEachUpdate ()
	{
		var scene = Started (false);
		Time.deltaTime = 0.5f;
		scene.Send ("Update");
		// Radius 2 about the centre at z 5: a speed of 6 turns 3 degrees in 0.5 s, giving x near
		// 0.105 and z near 6.997.
		var angle = 0.5f * scene.rotator.AngularVelocity * MathF.PI / 180;
		var position = scene.rotator.transform.position;
		Assert.Equal (2 * MathF.Sin (angle), position.x, 4);
		Assert.Equal (5 + 2 * MathF.Cos (angle), position.z, 4);
	}

	[Fact]
	public void RotatorRandomSpeedIsWholeAndBelowMax ()
	{
		var orbiter = new Scene (false).rotator;
		// Re-sending Start 200 times re-rolls the speed; all five values should appear and 10
		// never, since the max is excluded.
		var speeds = Enumerable.Range (0, 200).Select (i => {
			orbiter.gameObject.SendMessage ("Start");
			return orbiter.AngularVelocity;
		}).Distinct ().OrderBy (s => s);
		Assert.Equal (new float[] { 5, 6, 7, 8, 9 }, speeds);
	}
}
