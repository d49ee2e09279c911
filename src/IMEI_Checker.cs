/*
 * Activation screen. OnPress reads the serial from this object's InputField and the Android secure
 * android_id, then LoginToDB posts both to LoginURL and compares the reply with known messages.
 * Success writes X=1 and shows LoadingCanvas after one second. A rejected serial raises the
 * persisted W counter, and Update starts a lockout once W passes 4.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class IMEI_Checker : MonoBehaviour {

	public string LoginURL = "https://activation.example/Imei/retrieval.php";
	public GameObject LoadingCanvas;
	public string serialkey;
	public Button btn;
	public string android_id;
	public InputField s;
	bool n;
	public bool a;
	public Text txt;
	public Text txt2;
	public string scene;
	public int l;


	// Use this for initialization
	void Start () {
		s = this.gameObject.GetComponent<InputField>();
		n = false;
		a = false;

	}
	
	// Update is called once per frame
	void Update () {
		// wait_5 resets W to 0 before its first yield, so this starts one lockout and not one per
		// frame.
		if (PlayerPrefs.GetInt ("W") > 4) {
			StartCoroutine (wait_5());
		}
	}

	public void OnPress(){
		txt.text = string.Empty;
		serialkey = s.text;
		// android_id is read through the Android Java bridge, so this path needs an Android
		// player.
		AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaObject contentResolver = currentActivity.Call<AndroidJavaObject>("getContentResolver");
		AndroidJavaClass Secure = new AndroidJavaClass("android.provider.Settings$Secure");
		android_id = Secure.CallStatic<string>("getString", contentResolver, "android_id");
		StartCoroutine(LoginToDB(serialkey, android_id));
	}

	IEnumerator wait_5(){
		int count = 0;
		PlayerPrefs.SetInt ("W", count);
		PlayerPrefs.Save ();
		txt.text = "You have incorrectly entered your Serial Number 5 times\nTry again in 30 seconds";
		// The button is disabled after the frame ends and enabled again 15 seconds later; W is
		// already 0, so later wrong entries count from the start.
		yield return new WaitForEndOfFrame ();
		btn.interactable = false;
		yield return new WaitForSeconds (15F);
		btn.interactable = true;
	}

	IEnumerator LoginToDB(string serial, string imei) 
	{
		// Creates a web form
		WWWForm form = new WWWForm();
		form.AddField("serialPost", serial);
		form.AddField("imeiPost", imei);
		WWW www = new WWW (LoginURL, form);
		yield return www;
		Debug.Log (www.text);
		// Replies are compared as whole strings, so any other text leaves the message empty, as
		// cleared by OnPress, and the counters unchanged.
		if (www.text == "Device already Activated") {
			a = true;
			Debug.Log (a);
			txt.text = "Device already Activated";
			PlayerPrefs.SetInt ("X", 1);
			PlayerPrefs.Save ();
			yield return new WaitForSeconds (1F);
			LoadingCanvas.SetActive (true);
		} else if (www.text == "This is already activated in an other device") {
			a = true;
			Debug.Log (a);
			txt.text = "Invalid Serial Number";
			n = false;
			PlayerPrefs.SetInt ("W", PlayerPrefs.GetInt ("W") + 1);
			PlayerPrefs.Save ();
		} else if (www.text == "imei number inserted"){
			a = true;
			Debug.Log (a);
			txt.text = "Application Registered";
			PlayerPrefs.SetInt ("X", 1);
			PlayerPrefs.Save ();
			yield return new WaitForSeconds (1F);
			LoadingCanvas.SetActive (true);
		} else if (www.text == "Serial Number Does Not Match"){
			a = true;
			Debug.Log (a);
			txt.text = "Invalid Serial Number";
			n = false;
			PlayerPrefs.SetInt ("W", PlayerPrefs.GetInt ("W") + 1);
			Debug.Log (PlayerPrefs.GetInt ("W"));
			PlayerPrefs.Save ();
		} else if(www.text == "<!DOCTYPE HTML PUBLIC \"-//IETF//DTD HTML 2.0//EN\">\n<html><head>\n<title>500 Internal Server Error</title>\n</head><body>\n<h1>Internal Server Error</h1>\n<p>The server encountered an internal error or\nmisconfiguration and was unable to complete\nyour request.</p>\n<p>Please contact the server administrator,\n webmaster@activation.example and inform them of the time the error occurred,\nand anything you might have done that may have\ncaused the error.</p>\n<p>More information about this error may be available\nin the server error log.</p>\n<p>Additionally, a 500 Internal Server Error\nerror was encountered while trying to use an ErrorDocument to handle the request.</p>\n</body></html>\n"){
			a= true;
			Debug.Log (a);
			txt.text = "Server Maintanance.\nPlease Wait.";
			n = false;
		} else if(www.text == string.Empty ){
			a = true;
			Debug.Log (a);
			txt.text = "Internet Connection\nProblem";
			n = false;
		} else if(www.text == "Serial Number Expired"){
			a = true;
			Debug.Log (a);
			txt.text = "Serial Number Expired";
			n = false;
		}
	}

}
