/*
 * The same check-box toggle bound to the BgMusic key. Its first child shows the state, OnPress
 * writes 0 or 1 and saves at once, and Update follows outside changes.
 */
using UnityEngine;

public class CheckMark2 : MonoBehaviour {

	bool isOn;

	// Use this for initialization
	void Start () {
		isOn = true;
	}
	
	// Update is called once per frame
	void Update () {
		// Only a mismatch between the key and the child's active state triggers a change, so
		// steady frames do nothing.
		if (PlayerPrefs.GetInt("BgMusic") == 0 && gameObject.transform.GetChild(0).gameObject.activeSelf == true){
			gameObject.transform.GetChild(0).gameObject.SetActive(false);
			isOn = false;
		} else if (PlayerPrefs.GetInt("BgMusic") == 1 && gameObject.transform.GetChild(0).gameObject.activeSelf == false){
			gameObject.transform.GetChild(0).gameObject.SetActive(true);
			isOn = true;
		}
	}

	public void OnPress(){
		if (isOn == true){
			gameObject.transform.GetChild(0).gameObject.SetActive(false);
			isOn = false;
			PlayerPrefs.SetInt("BgMusic", 0);
			PlayerPrefs.Save();
		} else {
			gameObject.transform.GetChild(0).gameObject.SetActive(true);
			isOn = true;
			PlayerPrefs.SetInt("BgMusic", 1);
			PlayerPrefs.Save();
		}
	}
}
