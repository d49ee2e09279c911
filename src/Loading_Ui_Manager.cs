using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Loading_Ui_Manager : MonoBehaviour {

	public Image rotator;
	int database;
	public string scene;
	bool abc;
	// Use this for initialization
	void Start () {
		abc = true;
	}
	
	// Update is called once per frame
	void Update () {
		this.rotator.transform.Rotate(Vector3.forward * Application.GetStreamProgressForLevel (scene));
		if (Application.GetStreamProgressForLevel (scene) == 1f && abc == true) {
			StartCoroutine (waiter ());
			abc = false;
		}
	}

	IEnumerator waiter(){
		yield return new WaitForSeconds (2f);
		database = PlayerPrefs.GetInt ("loader");
		if (database == 1) {
			SceneManager.LoadScene (4);
			PlayerPrefs.SetInt ("loader", 0);
			PlayerPrefs.Save ();
		} else {
			SceneManager.LoadScene (scene);
		}
	}
}
