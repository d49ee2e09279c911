/*
 * Each frame, while its own fly clip plays, shifts the object left and plays the parent's
 * animation; otherwise it resets position and rotation and stops and straightens the parent.
 */
using UnityEngine;

public class Flying_Circle : MonoBehaviour {

	public Vector3 centre;
	public float speed;
	Animation anim;
	GameObject Parent;
	// Use this for initialization
	void Start () {
		anim = gameObject.GetComponent<Animation> ();
		// Start expects a parent, and Update expects that parent to carry an Animation.
		Parent = gameObject.transform.parent.gameObject;
	}

	// Update is called once per frame
	void Update () {
		if(gameObject.activeSelf){
			if(anim.IsPlaying("fly")){
				gameObject.transform.localPosition = new Vector3(-0.25f,0,0);
				Parent.gameObject.GetComponent<Animation> ().Play();
			} else{
				gameObject.transform.localPosition = Vector3.zero;
				gameObject.transform.localRotation = new Quaternion(0,180,0,0);
				Parent.gameObject.GetComponent<Animation> ().Stop();
				Parent.transform.localRotation = Quaternion.identity;
			}
		}
	}
}
