using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Exit : MonoBehaviour {

	public Animation anim;
	bool x;
	bool y;
	public string Loaded;

	// Use this for initialization
	void Start () {
		anim = gameObject.GetComponent<Animation>();
		x = false;
		y = false;
	}
		
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)){
			if (x == false && y == false){
				y = true;
				anim.Play("Wind_Settings");
				StartCoroutine(press());
			} else if (x == true && y == true){
				Time.timeScale = 1;
				anim.Play("Wind_Settings_Off");
				y = false;
				StartCoroutine(press1());
			}
		}
	}

	public void resume(){
		Time.timeScale = 1;
		x = false;
		y = false;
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
		x = true;
	}

	IEnumerator press1(){
		yield return new WaitForSeconds (anim.GetClip ("Wind_Settings_Off").length);
		x = false;
	}

}
