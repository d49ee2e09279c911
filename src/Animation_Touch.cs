using UnityEngine;

/// <summary>
/// Settings of one card's model that Object_move reads and writes: the animations and sounds it
/// offers and the flags of its pose.
/// </summary>
public class Animation_Touch : MonoBehaviour {

	// How many of the three animation buttons the model offers.
	public int animAvail;
	public string Anim1;
	public string Anim2;
	public string Anim3;
	public string default_anim;
	public AudioClip animDefSound;
	public AudioClip alphabet;
	public AudioClip animalName;
	public AudioClip animSound1;
	public AudioClip animSound2;
	public AudioClip animSound3;
	// x true while the model is not turned by Rotate; why true while no Anim2 or Anim3 runs.
	public bool x;
	public bool why;
	// j: the model flies, moved by its dummy's animation.
	public bool j;
	// tch is true while the model is in its default pose; d true makes the next Anim1 start it.
	public bool tch = true;
	public bool d = true;
	// rot turns the model about x, batwhale the other way about x; neither turns it about z.
	public bool rot;
	public bool batwhale;
}
