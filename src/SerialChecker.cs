/*
 * Loads ARScene once the input field's text is exactly five characters long; n stops a second
 * load.
 */
using UnityEngine;
using UnityEngine.UI;
public class SerialChecker : MonoBehaviour {

    private InputField inf;
    private bool n;
	// Use this for initialization
	void Start () {
        inf = gameObject.GetComponent<InputField>();
        n = false;
	}

    void Update()
    {
        if ((inf.text.Length == 5) && !n)
        {
            n = true;
            Application.LoadLevel("ARScene");  
        }
      
    }
}
