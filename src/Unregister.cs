/*
 * Unregisters the app from this Android device through a licensing server. OnPress, wired to a UI
 * button, reads the serial from the InputField and the device's secure Android ID, then starts the
 * LoginToDB coroutine. The coroutine posts both values and maps the server's exact reply text to a
 * status message in txt.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Unregister : MonoBehaviour {

    public string serialkey;
    public InputField s;
    public Text txt;
    public Text txt2;
    string android_id;
    public string LoginURL = "https://licensing.example/Imei/Unregister.php";
    public Button btn1;


    void Start ()
    {
        // Overwrites any Inspector-assigned value with the InputField on this same GameObject, so
        // the script must sit on the input field itself.
        s = gameObject.GetComponent<InputField>();
	}
	
	// Update is called once per frame
	void Update ()
    {
       
    }
    public void OnPress()
    {
        txt.text = "";
        serialkey = s.text;
        Debug.Log("Serial number entered");

        AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = up.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject contentResolver = currentActivity.Call<AndroidJavaObject>("getContentResolver");
        AndroidJavaClass secure = new AndroidJavaClass("android.provider.Settings$Secure");
        // The ANDROID_ID secure setting, read through the current Unity activity's content
        // resolver, is what gets sent as the imei value.
        android_id = secure.CallStatic<string>("getString", contentResolver, "android_id");
        StartCoroutine(LoginToDB(serialkey, android_id));
    }
    IEnumerator LoginToDB(string serial, string imei)
    {
        WWWForm form = new WWWForm();


        form.AddField("serialPost", serial);
        form.AddField("imeiPost", imei);
       
        // Sends serialPost and imeiPost as form fields; execution resumes after the yield once the
        // request completes.
        WWW www = new WWW(LoginURL, form);
        yield return www;
        Debug.Log(www.text);
        if (www.text == "applicaton unregistered from this device")
        {
            txt.text = "applicaton unregistered from this device";
            // Key X is set to 0 and saved immediately, so the value is persisted before the scene
            // changes.
            PlayerPrefs.SetInt("X", 0);
            PlayerPrefs.Save();
            btn1.interactable = true;
            // The one-second pause keeps the message on screen before Home loads.
            yield return new WaitForSeconds(1f);
            SceneManager.LoadScene("Home");
            
        }
        else if (www.text == "Your application is not register")
        {
            txt.text = "Your application is not register";
            btn1.interactable = true;
        }
        else if (www.text == "invalid serial number")
        {
            txt.text = "Invalid Serial Number";
            btn1.interactable = true;
        }
        else if (www.text == "Serial Number Does Not Match")
        {
            txt.text = "Invalid Serial Number";
            btn1.interactable = true;
        }
        else if (www.text == ("<!DOCTYPE HTML PUBLIC \"-//IETF//DTD HTML 2.0//EN\">\n<html><head>\n<title>500 Internal Server Error</title>\n</head><body>\n<h1>Internal Server Error</h1>\n<p>The server encountered an internal error or\nmisconfiguration and was unable to complete\nyour request.</p>\n<p>Please contact the server administrator,\n webmaster@licensing.example and inform them of the time the error occurred,\nand anything you might have done that may have\ncaused the error.</p>\n<p>More information about this error may be available\nin the server error log.</p>\n<p>Additionally, a 500 Internal Server Error\nerror was encountered while trying to use an ErrorDocument to handle the request.</p>\n</body></html>\n"))
        {
            // Only a character-for-character match with this error page reaches here; any other
            // unmatched reply leaves txt empty and btn1 unchanged.
            txt.text = "Server Maintanance.\nPlease Wait.";
            btn1.interactable = true;

        }
        else if (www.text == "")
        {
            // An empty response body is reported as a connection problem.
            txt.text = "Internet Connection\nProblem";
            btn1.interactable = true;

        }
    }
}
