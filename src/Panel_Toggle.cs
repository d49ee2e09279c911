using UnityEngine;
using System.Collections;

/// <summary>
/// Opens and closes a settings window; ready is false while a clip is running, which blocks
/// new presses.
/// </summary>
public class Panel_Toggle : MonoBehaviour {
   public bool x;
   private bool ready;
   public RectTransform rectt;
   public Animation anim;
   public float speed;
	// Use this for initialization
	void Start () {
        ready = true;
        rectt = gameObject.GetComponent<RectTransform>();
        anim = gameObject.GetComponent<Animation>();
        x = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void OnPress()
    {
        if (x)
        {
            // If a clip is already running, Wind_Settings is still replayed but no new coroutine
            // starts.
            if (ready)
            {
                ready = false;
                StartCoroutine(Opening());
               
            }
            anim.Play("Wind_Settings");
            x = false;
        }
        else
        {
            if (ready)
            {
                ready = false;
                StartCoroutine(Closing());
            }
        }
    }
    IEnumerator Opening()
    {
        anim.Play("Wind_Settings");
        yield return new WaitForSeconds(anim.GetClip("Wind_Settings").length);
        // x false marks the window as open once the clip has finished.
        x = false;
        ready = true;
    }
    public void OnClose()
    {
        // An Opening still running would mark the window open after it has closed.
        StopAllCoroutines();
        StartCoroutine(Closing());
    }
    IEnumerator Closing()
    {
        anim.Play("Wind_Settings_Off");
        yield return new WaitForSeconds(anim.GetClip("Wind_Settings_Off").length);
        // Closing sets x back to true so the next press opens again.
        x = true;
        ready = true;
    }
}
