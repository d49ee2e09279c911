using UnityEngine;
using Vuforia;

/// <summary>
/// Tells Object_move when the camera finds this card or loses it.
/// </summary>
public class Target_Tracking : MonoBehaviour, ITrackableEventHandler {

	public GameObject user;
	private TrackableBehaviour mTrackableBehaviour;

	// Use this for initialization
	void Start () {
		mTrackableBehaviour = GetComponent<TrackableBehaviour>();
		mTrackableBehaviour.RegisterTrackableEventHandler(this);
	}

	public void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus){
		if (newStatus == TrackableBehaviour.Status.DETECTED || newStatus == TrackableBehaviour.Status.TRACKED || newStatus == TrackableBehaviour.Status.EXTENDED_TRACKED){
			// Object_move clears Parent when a card is lost, so it is set again on each find.
			user.GetComponent<Object_move>().Parent = gameObject;
			user.GetComponent<Object_move>().Model = true;
		} else {
			user.GetComponent<Object_move>().Model = false;
		}
	}
}
