// Plays the engine's part: builds the scene, sends Start, then runs frames and presses buttons read from standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Scene
{
	/// <summary>
	/// Every object Add creates, in creation order; Print reads the first eleven.
	/// </summary>
	public List<GameObject> objects = new List<GameObject> ();
	public ARVRToggleController rig;
	public Rotator rotator;
	public Rigidbody flyer;

	public Scene (bool stereo)
	{
		rig = Add ("AR/VR rig").AddComponent<ARVRToggleController> ();
		// Passing stereo as true sets isMonoMode to false, and the reverse.
		rig.isMonoMode = !stereo;
		rig.monoAnchorPoint = Add ("Mono anchor");
		rig.monoCamera = Add ("Handheld camera").AddComponent<Camera> ();
		rig.cardboardHead = Add ("Cardboard head");
		rig.cardboardCameraLeft = Add ("Left camera").AddComponent<Camera> ();
		rig.cardboardCameraRight = Add ("Right camera").AddComponent<Camera> ();
		rig.StereoOnlyObjects = new[] { Add ("Stereo-only object") };
		rig.MonoOnlyObjects = new[] { Add ("Mono-only object") };
		rig.StereoOnlyFinishedObjects = new[] { Add ("Stereo finished object") };
		rig.MonoOnlyFinishedObjects = new[] { Add ("Mono finished object") };
		rig.HideAllFinishedObjects ();
		Add ("Game").AddComponent<GameController> ();

		var centre = Add ("Centre");
		centre.transform.position = new Vector3 (0, 0, 5);
		var orbiter = Add ("Orbiter");
		// Placed two units beyond the centre along z, so the orbit radius is 2, the value the
		// rotator test assumes.
		orbiter.transform.position = new Vector3 (0, 0, 7);
		orbiter.AddComponent<Rigidbody> ();
		rotator = orbiter.AddComponent<Rotator> ();
		rotator.MovingAroundTransform = centre.transform;
		// With random speed on, the tests expect Start to give only whole speeds from 5 to 9.
		rotator.isRandomSpeed = true;
		rotator.AngularVelocityMin = 5;
		rotator.AngularVelocityMax = 10;

		var body = Add ("Flyer");
		// Turning about its own position keeps the flyer in place but swings its forward 30
		// degrees about y, to about (0.50, 0, 0.87).
		body.transform.RotateAround (body.transform.position, new Vector3 (0, 1, 0), 30);
		flyer = body.AddComponent<Rigidbody> ();
		body.AddComponent<Mover> ().speed = 5;
		body.AddComponent<RandomRotator> ().tumble = 2;
	}

	GameObject Add (string name)
	{
		var go = new GameObject (name);
		objects.Add (go);
		return go;
	}

	public void Send (string message)
	{
		// Each object hands the message to its own components in turn, so the order objects were
		// added is the order they react.
		foreach (var go in objects)
			go.SendMessage (message);
	}

	void Print ()
	{
		var vuforia = Vuforia.VuforiaBehaviour.Instance;
		Console.WriteLine ("Mode: " + (rig.isMonoMode ? "mono" : "stereo") + "; cameras: " + vuforia.PrimaryCamera?.gameObject.name + " / " + (vuforia.SecondaryCamera?.gameObject.name ?? "none")
			+ "; headset: " + (vuforia.Headset ?? "none") + "; camera running: " + Vuforia.CameraDevice.Instance.IsRunning);
		// The first eleven objects are the rig's.
		Console.WriteLine ("Active: " + string.Join (", ", objects.Take (11).Where (go => go.activeSelf).Select (go => go.name)));
		Console.WriteLine ("Orbiter at " + rotator.transform.position + "; flyer velocity " + flyer.velocity + ", angular velocity " + flyer.angularVelocity);
	}

	static void Main (string[] args)
	{
		// Only a first argument of exactly stereo starts in stereo; no argument or anything else
		// starts in mono.
		var scene = new Scene (args.Length > 0 && args[0] == "stereo");
		scene.Send ("Start");
		scene.Print ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			// A number runs that many frames: 50 sends Update 50 times with a 0.02 step, one
			// simulated second; any other line is sent as a message name.
			if (int.TryParse (line, out int frames)) {
				Time.deltaTime = 0.02f;
				for (int i = 0; i < frames; i++)
					scene.Send ("Update");
			} else {
				scene.Send (line.Trim ());
			}
			scene.Print ();
		}
	}
}
