using UnityEngine;
using UnityEngine.UI;
using Vuforia;
using UnityEngine.SceneManagement;

public class Information_Uimanager : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void home(){
		// Stops the audio of the current animal model, then loads build index 1.
		GameObject.Find ("ScriptManager").GetComponent <information_manager>().Models[GameObject.Find ("ScriptManager").GetComponent <information_manager>().currentAnimal].GetComponent<AudioSource>().Stop();
		SceneManager.LoadScene (1);
	}
}
