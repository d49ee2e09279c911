using UnityEngine;
using System.Collections;

/// <summary>
/// Waits three seconds after start, then asks FadeManager to fade the object named Canvas.
/// </summary>
public class SplashManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
        StartCoroutine( LoadScene());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator LoadScene()
    {
        yield return new WaitForSeconds(3);
        // Both objects are found by name, so renaming either in the scene breaks this call.
        GameObject.Find("FadeManager").GetComponent<FadeManager>().FadeTransition(GameObject.Find("Canvas").gameObject,1);
    }
}
