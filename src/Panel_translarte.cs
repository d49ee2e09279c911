using UnityEngine;

/// <summary>
/// Holds no behaviour.
/// </summary>
public class Panel_translarte : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
