using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Clears the text half a second after a close, letting the closing animation play first.
/// </summary>
public class Text_off : MonoBehaviour {
    public Text txt;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void on_close()
    {
        StartCoroutine(text_off());
    }

    IEnumerator text_off()
    {
        yield return new WaitForSeconds(0.5f);
        txt.text = string.Empty;
        
    }
}
