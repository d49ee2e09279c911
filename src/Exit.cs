/*
 * Escape opens a settings window by playing Wind_Settings, and once that clip's length has passed
 * it freezes time and marks the window shown. Escape again restores time, plays Wind_Settings_Off
 * and clears shown after that clip ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Exit : MonoBehaviour {

	public Animation anim;
	bool shown;
	bool opened;
	public string Loaded;

	// Use this for initialization
	void Start () {
		anim = gameObject.GetComponent<Animation>();
		shown = false;
		opened = false;
	}
		
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)){
			// Presses during either animation match neither branch, because shown and opened
			// differ until the coroutine finishes.
			if (shown == false && opened == false){
				opened = true;
				anim.Play("Wind_Settings");
				StartCoroutine(press());
			} else if (shown == true && opened == true){
				// Time is restored first because WaitForSeconds in press1 uses scaled time and
				// would not finish at timeScale 0.
				Time.timeScale = 1;
				anim.Play("Wind_Settings_Off");
				opened = false;
				StartCoroutine(press1());
			}
		}
	}

	public void resume(){
		Time.timeScale = 1;
		shown = false;
		opened = false;
		anim.Play("Wind_Settings_Off");
	}
		
	public void OnClose ()
	{
        Time.timeScale = 1;
		Application.Quit ();
	}

	public void OnCloseQuiz(){
		Time.timeScale = 1;
	}

	IEnumerator press(){
		yield return new WaitForSeconds (anim.GetClip ("Wind_Settings").length);
		Time.timeScale = 0;
		shown = true;
	}

	IEnumerator press1(){
		yield return new WaitForSeconds (anim.GetClip ("Wind_Settings_Off").length);
		shown = false;
	}

}
