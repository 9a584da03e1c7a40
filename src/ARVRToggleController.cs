/*
 * Switches a Vuforia AR session between a single-camera view and a Cardboard stereo headset view,
 * and shows or hides scene objects to match. The isMonoMode flag is the shared state. Start
 * applies the mode set in the inspector and then sets object visibility. ToggleARVRMode flips the
 * flag and UpdateARVRMode reapplies both. Each mode method stops and deinitializes the Vuforia
 * camera, swaps anchor points and cameras, then reinitializes and restarts it.
 */
using UnityEngine;

public class ARVRToggleController : MonoBehaviour {

	public bool isMonoMode = true;

	public GameObject[] StereoOnlyObjects;
	public GameObject[] MonoOnlyObjects;

	public GameObject[] StereoOnlyFinishedObjects;
	public GameObject[] MonoOnlyFinishedObjects;

	public GameObject cardboardHead;
	public GameObject monoAnchorPoint;

	public Camera monoCamera;
	public Camera cardboardCameraLeft;
	public Camera cardboardCameraRight;

	private Transform StereoCentralAnchorPoint;
	private Camera StereoCameraLeft;
	private Camera StereoCameraRight;

	/// <summary>
	/// Copies Vuforia's current central anchor point and primary and secondary cameras into the
	/// private stereo fields.
	/// </summary>
	private void getDefaultStereoSetting(){
		StereoCentralAnchorPoint  = Vuforia.VuforiaBehaviour.Instance.CentralAnchorPoint;
		StereoCameraLeft = Vuforia.VuforiaBehaviour.Instance.PrimaryCamera;
		StereoCameraRight = Vuforia.VuforiaBehaviour.Instance.SecondaryCamera;
	}

	// Use this for initialization
	void Start () {

		print ("ToggleARVRMode - Start");

		// The inspector value of isMonoMode picks the starting mode.
		if (isMonoMode) {
			monoMode ();
		} else {
			stereoMode ();
		}
			
		// Here visibility is set after the camera mode is applied, and it follows isMonoMode,
		// which the mode method has just set.
		loadObjects ();
	}
	
	// Update is called once per frame
	void Update () {

	}

    /**
     * The current ARVR mode is based off the isMonoMode boolean
     **/
    public void ToggleARVRMode()
    {
        // The flag is flipped before UpdateARVRMode so that it applies the new mode.
        isMonoMode = !isMonoMode;
        print("ToggleARVRMode");
        print("ToggleARVRMode Mono?:"  + isMonoMode);
        UpdateARVRMode();
    }

    public void monoMode(){
		

		// The camera is stopped and deinitialized before anchors and cameras change, and it is
		// restarted with default direction and video mode at the end.
		Vuforia.CameraDevice.Instance.Stop ();
		Vuforia.CameraDevice.Instance.Deinit ();

		//do set up of the camera
		monoAnchorPoint.SetActive(true);

		Vuforia.VuforiaBehaviour.Instance.SetCentralAnchorPoint (monoAnchorPoint.GetComponent<Transform> ());
		Vuforia.VuforiaBehaviour.Instance.SetParentAnchorPoint (monoAnchorPoint.GetComponent<Transform> ());
		Vuforia.VuforiaBehaviour.Instance.PrimaryCamera = monoCamera;
		// Mono mode renders through one camera, so the secondary slot is cleared.
		Vuforia.VuforiaBehaviour.Instance.SecondaryCamera = null;
		Vuforia.VuforiaBehaviour.Instance.SynchronizePoseUpdates = false;

		cardboardHead.SetActive (false);
		monoAnchorPoint.gameObject.SetActive (true);
		Vuforia.VuforiaBehaviour.Instance.SetHeadsetNotPresent ();

		Vuforia.CameraDevice.Instance.Init(Vuforia.CameraDevice.CameraDirection.CAMERA_DEFAULT);
		Vuforia.CameraDevice.Instance.SelectVideoMode(Vuforia.CameraDevice.CameraDeviceMode.MODE_DEFAULT);

		Vuforia.CameraDevice.Instance.Start ();

		// Setting the flag keeps it in step when monoMode is called directly rather than through
		// UpdateARVRMode.
		isMonoMode = true;
	}

	public void stereoMode(){


		Vuforia.CameraDevice.Instance.Stop ();
		Vuforia.CameraDevice.Instance.Deinit ();

		//do set up of the camera
		monoAnchorPoint.SetActive (false);
		cardboardHead.SetActive (true);

		Vuforia.VuforiaBehaviour.Instance.SetCentralAnchorPoint (cardboardHead.GetComponent<Transform> ());
		Vuforia.VuforiaBehaviour.Instance.SetParentAnchorPoint (cardboardHead.GetComponent<Transform> ());
		// The left and right Cardboard cameras serve as the two eyes.
		Vuforia.VuforiaBehaviour.Instance.PrimaryCamera = cardboardCameraLeft;
		Vuforia.VuforiaBehaviour.Instance.SecondaryCamera = cardboardCameraRight;
		Vuforia.VuforiaBehaviour.Instance.SynchronizePoseUpdates = false;
		Vuforia.VuforiaBehaviour.Instance.SetHeadsetPresent ("Cardboard");

		monoAnchorPoint.SetActive (false);

		Vuforia.CameraDevice.Instance.Init(Vuforia.CameraDevice.CameraDirection.CAMERA_DEFAULT);
		Vuforia.CameraDevice.Instance.SelectVideoMode(Vuforia.CameraDevice.CameraDeviceMode.MODE_DEFAULT);

		Vuforia.CameraDevice.Instance.Start ();

		isMonoMode = false;
	}

	public void loadObjects(){
		// Stereo-only objects are active exactly when not in mono mode, and mono-only objects are
		// active the other way round.
		foreach (GameObject go in StereoOnlyObjects) {
			go.SetActive (!isMonoMode);
		}

		foreach (GameObject go in MonoOnlyObjects) {
			go.SetActive (isMonoMode);
		}
	}

	public void UpdateARVRMode(){

		// Unlike Start, visibility here changes before the camera switch.
		loadObjects ();

		if (isMonoMode) {
			monoMode ();
		} else {
			stereoMode ();
		}
	}

	/***
	 * Show the Objects that are created after you finish the level
	 * 
	 */ 
	public void loadFinishedObjects(){
		// Finished objects follow the same mode rule, but UpdateARVRMode calls only loadObjects,
		// so they are not re-evaluated on a toggle.
		foreach (GameObject go in StereoOnlyFinishedObjects) {
			go.SetActive (!isMonoMode);
		}

		foreach (GameObject go in MonoOnlyFinishedObjects) {
			go.SetActive (isMonoMode);
		}
	}

	public void HideAllFinishedObjects(){
		// Deactivates both finished sets whatever the current mode.
		foreach (GameObject go in StereoOnlyFinishedObjects) {
			go.SetActive (false);
		}

		foreach (GameObject go in MonoOnlyFinishedObjects) {
			go.SetActive (false);
		}
	}
}
