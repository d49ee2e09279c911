using UnityEngine;
using UnityEngine.SceneManagement;

public class Back : MonoBehaviour {

	public string Loaded;

		// Use this for initialization
	void Start () {
		
	}
		
	// Update is called once per frame
	void Update () {
		// Escape is also the Android back button, and Loaded names the target scene.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			SceneManager.LoadScene (Loaded);
		}

	}

	public void Onpress(){

	}
}
