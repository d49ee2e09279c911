using UnityEngine;

public class Application_Quit : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Button handler. Application.Quit has no effect in the editor.
	/// </summary>
	public void OnPress(){
		Application.Quit ();
	}
}
