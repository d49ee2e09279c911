using UnityEngine;

public class BgSound : MonoBehaviour {

	bool x;
	public GameObject Main_camra;

	// Use this for initialization
	void Start () {
		x = true;
		if (PlayerPrefs.GetInt("BgMusic") == 1){
			x = true;
		}
		if (PlayerPrefs.GetInt("BgMusic") == 0){
			x = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt("BgMusic") == 1 && x == true){
			gameObject.GetComponent<AudioSource>().Play();
			x = false;
		} else if (PlayerPrefs.GetInt("BgMusic") == 0 && x == false){
			gameObject.GetComponent<AudioSource>().Stop();		
			x = true;
		}
	}
}
