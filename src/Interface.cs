using UnityEngine;

public class Interface : MonoBehaviour {

	public bool Model;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Model latches to true once a target_image object exists and is never reset.
		if (GameObject.FindWithTag ("target_image") != null) {
			Model = true;
		}

		if (Model) {
			GameObject.FindWithTag ("target_image");

		}
	}
}
