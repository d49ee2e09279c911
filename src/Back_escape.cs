using UnityEngine;
using UnityEngine.SceneManagement;

public class Back_escape : MonoBehaviour {

    public string Loaded;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Escape, which is also the Android back button, loads the scene named by Loaded.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene(Loaded);
        }
    }
}
