// Stand-in for the Vuforia AR SDK: keeps what it is told so that it can be read back.
using UnityEngine;

namespace Vuforia
{
	public class VuforiaBehaviour
	{
		public static VuforiaBehaviour Instance { get; } = new VuforiaBehaviour ();

		public Transform CentralAnchorPoint { get; private set; }
		public Transform ParentAnchorPoint { get; private set; }
		public Camera PrimaryCamera, SecondaryCamera;
		public bool SynchronizePoseUpdates;
		public string Headset { get; private set; }

		public void SetCentralAnchorPoint (Transform anchor) => CentralAnchorPoint = anchor;
		public void SetParentAnchorPoint (Transform anchor) => ParentAnchorPoint = anchor;
		public void SetHeadsetPresent (string name) => Headset = name;
		public void SetHeadsetNotPresent () => Headset = null;
	}

	public class CameraDevice
	{
		public enum CameraDirection { CAMERA_DEFAULT }
		public enum CameraDeviceMode { MODE_DEFAULT }

		public static CameraDevice Instance { get; } = new CameraDevice ();

		public bool IsInitialized { get; private set; }
		public bool IsRunning { get; private set; }

		public void Init (CameraDirection direction) => IsInitialized = true;
		public void Deinit () => IsInitialized = IsRunning = false;
		/// <summary>
		/// Does nothing here, while Vuforia's SelectVideoMode picks the camera's video mode.
		/// </summary>
		public void SelectVideoMode (CameraDeviceMode mode) { }
		public void Start () => IsRunning = IsInitialized;
		public void Stop () => IsRunning = false;
	}
}
