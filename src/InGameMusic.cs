/*
 * Plays this object's AudioSource while the saved InGameMusic setting is 1, and stops it while the
 * setting is 0.
 */
using UnityEngine;

public class InGameMusic : MonoBehaviour {

	bool stopped;
	// Use this for initialization
	void Start () {
		stopped = true;
		if (PlayerPrefs.GetInt("InGameMusic") == 1){
			stopped = true;
		}
		if (PlayerPrefs.GetInt("InGameMusic") == 0){
			stopped = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt("InGameMusic") == 1 && stopped == true){
			gameObject.GetComponent<AudioSource>().Play();	
			stopped = false;
		} else if(PlayerPrefs.GetInt("InGameMusic") == 0) {
			gameObject.GetComponent<AudioSource>().Stop();		
			stopped = true;
		}
	}
}
