/*
 * Spins the object about the world up axis and turns a short tap on it into a one-off animation
 * with sound, returning to its default animation afterwards. Update collects the tap while one
 * finger is down, in animTch and frame time on the object in timepassed, and judges it once no
 * finger remains. animate runs clip abc with soundeffect, waits 2 seconds, then restarts the
 * AudioSource's clip and the default animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class rotator : MonoBehaviour {


    public float timepassed;
    AudioSource audios;
    public string abc;
    Animation anim;
    public bool default_animation;
    bool animTch;
    public AudioClip soundeffect;

    public float speed = 5.0f;

    // Use this for initialization
    void Start () {

        anim = gameObject.GetComponent<Animation>();
        animTch = false;
        default_animation = false;
        audios = GetComponent<AudioSource>();

    }
	
	// Update is called once per frame
	void Update () {

        if (Input.touchCount == 0)
        {
            // Fires only when the finger left after at most 0.5 s of frames on the object and clip
            // abc isn't already playing. A 0.4 s tap fires and a 0.6 s hold doesn't.
            if (animTch && timepassed <= 0.5f && !anim.IsPlaying(abc))
            {
                default_animation = false;
                // Cancels an earlier tap's wait, so its return to idle can't cut this tap short.
                StopAllCoroutines();
                StartCoroutine(animate());
            }
            timepassed = 0;
            animTch = false;

        }
        transform.Rotate(Vector3.up, Time.deltaTime * speed, Space.World);

        
        if (Input.touchCount == 1)
        {
            if (!EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
            {
                Debug.Log(timepassed);
                Touch t = Input.touches[0];
                Ray ray = Camera.main.ScreenPointToRay(t.position);
                RaycastHit hit;


                // A hit counts only on this object, within 500 units, and only frames that hit
                // add to timepassed.
                if (Physics.Raycast(ray, out hit, 500.0f) && hit.transform.gameObject == gameObject)
                {

                    Debug.Log("clicked");
                    animTch = true;
                    timepassed += Time.deltaTime;


                }
            }
            else
            {
                animTch = false;
            }
            Touch swipe = Input.GetTouch(0);

            if (swipe.deltaPosition.x < 0)
            {
                Debug.Log("left swipe");
                // Left swipe turns about local up and right swipe about local down, the reverse of
                // rotate2, at 100 degrees per second while the finger moves.
                gameObject.transform.Rotate((Vector3.up * 100) * Time.deltaTime, Space.Self);
            }
            if (swipe.deltaPosition.x > 0)
            {
                Debug.Log("right swipe");
                gameObject.transform.Rotate((Vector3.down * 100) * Time.deltaTime);
            }


        }

    }

    public IEnumerator animate()
    {
        yield return new WaitForSeconds(0.0f);


        anim.Play(abc);
        audios.Stop();
        audios.PlayOneShot(soundeffect);
        yield return new WaitForSeconds(2.0f);
        // After the 2 second wait the AudioSource's assigned clip resumes and the default
        // animation plays. default_animation is set true, and Update clears it when the next tap
        // fires.
        audios.Stop();
        audios.Play();
        animTch = false;
        anim.Play();
        default_animation = true;
        timepassed = 0;
    }
}
