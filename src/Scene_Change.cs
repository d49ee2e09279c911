using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Loads the scene named in Loaded on button press.
/// </summary>
public class Scene_Change : MonoBehaviour {
    public string Loaded;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void OnPress()
    {
        SceneManager.LoadScene (Loaded);
    }
}
