/*
 * Check-box toggle for the InGameMusic setting. The first child is the check mark: OnPress flips
 * it and saves 1 or 0, and Update re-syncs the mark when the stored value changes elsewhere.
 */
using UnityEngine;

public class CheckMark : MonoBehaviour {

	bool isOn;

	// Use this for initialization
	void Start () {
		isOn = true;
	}
	
	// Update is called once per frame
	void Update () {
		// Acts only when the child disagrees with the stored value, so a value other than 0 or 1
		// leaves the mark as it is.
		if (PlayerPrefs.GetInt("InGameMusic") == 0 && gameObject.transform.GetChild(0).gameObject.activeSelf == true){
			gameObject.transform.GetChild(0).gameObject.SetActive(false);
			isOn = false;
		} else if (PlayerPrefs.GetInt("InGameMusic") == 1 && gameObject.transform.GetChild(0).gameObject.activeSelf == false){
			gameObject.transform.GetChild(0).gameObject.SetActive(true);
			isOn = true;
		}
	}

	public void OnPress(){
		if (isOn == true){
			gameObject.transform.GetChild(0).gameObject.SetActive(false);
			isOn = false;
			PlayerPrefs.SetInt("InGameMusic", 0);
			PlayerPrefs.Save();
		} else {
			gameObject.transform.GetChild(0).gameObject.SetActive(true);
			isOn = true;
			PlayerPrefs.SetInt("InGameMusic", 1);
			PlayerPrefs.Save();
		}
	}
}
