/*
 * Keeps this object's AudioSource in step with the saved BgMusic setting, checking it every frame
 * and calling Play or Stop only when the setting and the stopped flag disagree.
 */
using UnityEngine;

public class BgSound : MonoBehaviour {

	bool stopped;
	public GameObject Main_camra;

	// Use this for initialization
	void Start () {
		stopped = true;
		if (PlayerPrefs.GetInt("BgMusic") == 1){
			stopped = true;
		}
		// With the setting at 0, marking the sound as playing makes the first Update call Stop on
		// it.
		if (PlayerPrefs.GetInt("BgMusic") == 0){
			stopped = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt("BgMusic") == 1 && stopped == true){
			gameObject.GetComponent<AudioSource>().Play();
			stopped = false;
		} else if (PlayerPrefs.GetInt("BgMusic") == 0 && stopped == false){
			gameObject.GetComponent<AudioSource>().Stop();		
			stopped = true;
		}
	}
}
