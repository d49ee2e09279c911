/*
 * Shows one saved gallery picture. The object's own name is the PlayerPrefs key, and a stored
 * Base64 string longer than ten characters is decoded into a texture once. Otherwise the slot is
 * hidden and disabled. x guards both paths until Large_Image.Delete resets it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class ImageGets : MonoBehaviour {

	Texture2D tex;
	RawImage raw;
	public GameObject jk;
	public bool x;

	// Use this for initialization
	void Start () {
		Debug.Log (PlayerPrefs.GetInt ("imgindx"));
		raw = this.gameObject.GetComponent<RawImage>();
		tex = new Texture2D (2,2);
		raw.color =  Color.clear;
		x = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetString (this.gameObject.name).Length > 10 && x == false) {
			byte[] bytes = Convert.FromBase64String(PlayerPrefs.GetString (this.gameObject.name));
			tex.LoadImage (bytes);
			tex.Compress (true);
			raw.texture = tex;
			raw.color = new Color (255F,255F,255F,255F);
			x = true;
		} else if(x == false) {
			tex = new Texture2D (2,2);
			raw.texture = tex;
			raw.color = Color.clear;
			this.gameObject.GetComponent<Button>(). interactable = false;
			x = true;
			this.gameObject.SetActive(false);
		}
	}
}
