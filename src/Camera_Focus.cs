using UnityEngine;
using Vuforia;

public class Camera_Focus : MonoBehaviour {

	// Use this for initialization
	void Start () {
	// Continuous autofocus is requested here and again on every frame.
	CameraDevice.Instance.SetFocusMode(CameraDevice.FocusMode.FOCUS_MODE_CONTINUOUSAUTO);
	}
	
	// Update is called once per frame
	void Update () {
	CameraDevice.Instance.SetFocusMode(CameraDevice.FocusMode.FOCUS_MODE_CONTINUOUSAUTO);
	}
}
