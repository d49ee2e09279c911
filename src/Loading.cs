using UnityEngine;
using UnityEngine.UI;

public class Loading : MonoBehaviour {

	public Button btn;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Hides this spinner and enables btn once the parent Text holds more than two characters.
		if (transform.parent.gameObject.GetComponent<Text> ().text.Length > 2) {
			this.gameObject.SetActive (false);
			btn.interactable = true;
		}
	}
}
