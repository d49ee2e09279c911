using UnityEngine;

public class InGameMusic : MonoBehaviour {

	bool x;
	// Use this for initialization
	void Start () {
		x = true;
		if (PlayerPrefs.GetInt("InGameMusic") == 1){
			x = true;
		}
		if (PlayerPrefs.GetInt("InGameMusic") == 0){
			x = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt("InGameMusic") == 1 && x == true){
			gameObject.GetComponent<AudioSource>().Play();	
			x = false;
		} else if(PlayerPrefs.GetInt("InGameMusic") == 0) {
			gameObject.GetComponent<AudioSource>().Stop();		
			x = true;
		}
	}
}
