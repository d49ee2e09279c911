/*
 * Full-size viewer for gallery slots. OnPress decodes the Base64 picture stored under the slot key
 * into th, and OnPress2 records the slot number. Delete clears that slot, hides the viewer, then
 * shifts each later slot down one place before reloading Gallery. Delete relies on OnPress2 having
 * set the slot number.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;

public class Large_Image : MonoBehaviour {

	string image;
	public GameObject th;
	int indx;
	int indx1;
	int indx2;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void OnPress(string st){
		th.gameObject.SetActive (true);
		image = st;
		th.gameObject.GetComponent<RawImage>().color = new Color(255F,255F,255F,255F);
		Texture2D tex = new Texture2D (2,2);
		byte [] bytes = Convert.FromBase64String (PlayerPrefs.GetString (st));
		tex.LoadImage (bytes);
		th.gameObject.GetComponent<RawImage>().texture = tex;
		th.gameObject.GetComponent<Button>().interactable = true;
	}

	public void OnPress2(int d){
		indx = d;
		indx1 = d;
		indx2 = indx + 1;
		Debug.Log (indx);
	}

	public void OnClose(){
		th.gameObject.GetComponent<RawImage>().texture = new Texture2D(2,2);
		th.gameObject.GetComponent<RawImage> ().color = Color.clear;
		th.gameObject.GetComponent<Button>().interactable = false;
		th.gameObject.SetActive (false);
	}

	public void Delete(){
		PlayerPrefs.SetString (image, null);
		GameObject go = GameObject.Find (image);
		go.GetComponent<ImageGets> ().x = false;
		OnClose ();
		StartCoroutine (Deletion());
	}

	IEnumerator Deletion(){
		int max = PlayerPrefs.GetInt ("imgindx");
		PlayerPrefs.SetInt ("imgindx", max -1);
		PlayerPrefs.Save ();
		// Example: deleting slot 3 with imgindx 7 copies slots 4 through 7 into 3 through 6 and
		// stores imgindx 6.
		while(indx2 <= max){
			string ind2 = PlayerPrefs.GetString ("Image (" + indx2 + ")");
			PlayerPrefs.SetString ("Image (" + indx1 + ")", ind2);
			PlayerPrefs.Save ();
			yield return new WaitForSeconds (0.01F);
			indx1++;
			indx2++;
		}
		SceneManager.LoadScene ("Gallery");
	}
}
