using UnityEngine;
using UnityEngine.SceneManagement;

public class new_scene_quiz_script : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OnClick_Quiz()
    {
        // Loads by build index, so the quiz scene must stay at index 4 in the build list.
        SceneManager.LoadScene(4);
    }

}
