using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Not_register : MonoBehaviour
{
    public Text txt;
    public string scene;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// PlayerPrefs key "X" gates entry; 0 shows a prompt and 1 loads the scene.
    /// </summary>
    public void press()
    {
        // A missing key reads as 0, so a fresh install counts as unregistered.
        if (PlayerPrefs.GetInt("X") == 0)
        {
            txt.text = "First Register Your Application"; 
        }

        else if (PlayerPrefs.GetInt("X") == 1)
        {
            SceneManager.LoadScene(scene);
        }
    }
}
