/*
 * Spins the rotator in proportion to the streaming progress of scene. Once progress reaches 1, it
 * waits two seconds and loads build index 4 when the loader flag is 1, or scene otherwise.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Loading_Ui_Manager : MonoBehaviour {

	public Image rotator;
	int loader;
	public string scene;
	bool pending;
	// Use this for initialization
	void Start () {
		pending = true;
	}
	
	// Update is called once per frame
	void Update () {
		this.rotator.transform.Rotate(Vector3.forward * Application.GetStreamProgressForLevel (scene));
		if (Application.GetStreamProgressForLevel (scene) == 1f && pending == true) {
			StartCoroutine (waiter ());
			// pending stops Update from starting waiter again on later frames.
			pending = false;
		}
	}

	IEnumerator waiter(){
		yield return new WaitForSeconds (2f);
		loader = PlayerPrefs.GetInt ("loader");
		if (loader == 1) {
			SceneManager.LoadScene (4);
			PlayerPrefs.SetInt ("loader", 0);
			PlayerPrefs.Save ();
		} else {
			SceneManager.LoadScene (scene);
		}
	}
}
