using UnityEngine;
using System.Collections;

/// <summary>
/// Slides a side panel open and shut and forwards the animation buttons to Object_move after it
/// closes.
/// </summary>
public class Panel_Animation : MonoBehaviour {
    public Animation anim;
    private bool closed;
    public GameObject user;
	// Use this for initialization
	void Start () {
        anim = gameObject.GetComponent<Animation>();
        closed = true;
	}
	
	// Update is called once per frame
    void Update()
    {
	
	}
    /// <summary>
    /// While closed, a press plays the open clip; the next press plays the close clip.
    /// </summary>
    public void OnPress()
    {
        if (closed)
        {
            anim.Play("Side_Panel");
            closed = false;
        }
        else if (!closed)
        {
            anim.Play("Panel_2");
            closed = true;
        }

    }
    public void OnPress1()
    {
        StartCoroutine(OnPrss1());
    }
    IEnumerator OnPrss1()
    {
        anim.Play("Panel_2");
        closed = true;
        // Waits for Panel_2 to close the panel before starting the model animation.
        yield return new WaitForSeconds(anim.GetClip("Panel_2").length);
        user.GetComponent<Object_move>().Anim1_Play();
    }
    public void OnPress2()
    {
        StartCoroutine(OnPrss2());
    }
    IEnumerator OnPrss2()
    {
        anim.Play("Panel_2");
        closed = true;
        yield return new WaitForSeconds(anim.GetClip("Panel_2").length);
        user.GetComponent<Object_move>().Anim2_Play();
    }
    public void OnPress3()
    {
        StartCoroutine(OnPrss3());
    }
    IEnumerator OnPrss3()
    {
        anim.Play("Panel_2");
        closed = true;
        yield return new WaitForSeconds(anim.GetClip("Panel_2").length);
        user.GetComponent<Object_move>().Anim3_Play();
    }
}
