/*
 * Drives one tracked 3D model and its on-screen buttons. Update watches the public Model flag and,
 * when it changes, either sets the model up or resets and hides everything. Setup takes child 0 of
 * Parent as the holder, child 1 as the light, and the holder's child 0 as Block. The button
 * handlers then act on Block: stepping through children, speaking two clips, playing the
 * Animation_Touch clips, tilting the model and saving the screen. Flags on Block's Animation_Touch
 * (why, d, j, tch, x, rot) carry state between these handlers, and since Block is assigned in the
 * enter branch and cleared in the exit branch, the handlers expect to be called between the two.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System;
using System.IO;
using UnityEngine.UI;
public class Object_move : MonoBehaviour
{

    /// <summary>
    /// Set true to show the model and false to hide it; Update acts on the change on the next
    /// frame.
    /// </summary>
    public bool Model;
    private bool hidden;
    private bool x;
    /// <summary>
    /// sound stays false while a spoken sequence from Audio_Play runs, which blocks overlapping
    /// presses.
    /// </summary>
    private bool sound;

    public GameObject ARCamera;

    /// <summary>
    /// Parent's first child holds the model and its second the light; previous and next index into
    /// its children.
    /// </summary>
    public GameObject Parent;
    public GameObject Block;
    public GameObject dummy;
    public GameObject lght;



    private AudioClip English;
    private AudioClip Urdu;
    private AudioClip animSound1;
    /// <summary>
    /// The model's local pose as read at setup; the exit branch, Rotate and the animation
    /// coroutines put the model back to it.
    /// </summary>
    private Vector3 default_scale;
    public Quaternion default_rotation;
    private Vector3 default_pos;
    private string default_anim;
    /// <summary>
    /// Clip names copied from Animation_Touch at setup and passed to Animation.Play.
    /// </summary>
    private string Anim1;
    private string Anim2;
    private string Anim3;

    /// <summary>
    /// tot is Parent's child count and n the index of the child shown; previous and next keep n
    /// between 0 and tot - 1.
    /// </summary>
    private int tot;
    private int n;
    private AudioSource audio_s;
    /// <summary>
    /// Shutter sound, played through the AudioSource on cptur rather than on this object.
    /// </summary>
    public AudioClip scrnshot;
    //
    public GameObject Prev_Btn;
    public GameObject Next_Btn;
    public GameObject Sond_Btn;
    public GameObject Anim_Btn;
    public GameObject Rott_Btn;
    public GameObject Anim1_Btn;
    public GameObject Anim2_Btn;
    public GameObject Anim3_Btn;
    //
    public GameObject cnvas;
    public GameObject cptur;

    // Use this for initialization
    void Start()
    {
        Input.multiTouchEnabled = true;
        audio_s = cptur.gameObject.GetComponent<AudioSource>();
        Model = false;
        // All buttons start hidden; the enter branch of Update shows the ones the model supports.
        Sond_Btn.SetActive(false);
        Anim_Btn.SetActive(false);
        Prev_Btn.SetActive(false);
        Next_Btn.SetActive(false);
        Rott_Btn.SetActive(false);
        Anim1_Btn.SetActive(false);
        Anim2_Btn.SetActive(false);
        Anim3_Btn.SetActive(false);
        // hidden is true while no model is shown, so Update's two branches work as one-shot enter
        // and exit edges.
        hidden = true;

    }
    void Update()
    {

            #region

            // Enter edge: runs once when Model turns true while nothing is shown.
            if (Model && hidden)
            {
                hidden = false;

                Sond_Btn.SetActive(true);
                Anim_Btn.SetActive(true);
                Rott_Btn.SetActive(true);

                n = 0;
                x = true;
                sound = true;

                    dummy = Parent.transform.GetChild(n).gameObject;
                    dummy.gameObject.SetActive(true);
                    lght = Parent.transform.GetChild(1).gameObject;
                    lght.gameObject.SetActive(true);

                    // n is 0 here, so this is the holder's first child.
                    Block = dummy.transform.GetChild(n).gameObject;
                    Block.gameObject.SetActive(true);

                    Block.GetComponent<Animation_Touch>().enabled = true;
                    Block.GetComponent<Animation_Touch>().x = true;

                    // animAvail picks how many animation buttons to show: 3 shows all, 2 the first
                    // two, 1 only the first, and any other value none.
                    if (Block.GetComponent<Animation_Touch>().animAvail == 3)
                    {
                        Anim1_Btn.SetActive(true);
                        Anim2_Btn.SetActive(true);
                        Anim3_Btn.SetActive(true);
                    }
                    else if (Block.GetComponent<Animation_Touch>().animAvail == 2)
                    {
                        Anim1_Btn.SetActive(true);
                        Anim2_Btn.SetActive(true);
                    }
                    else if (Block.GetComponent<Animation_Touch>().animAvail == 1)
                    {
                        Anim1_Btn.SetActive(true);
                    }
                // why true lets an animation button start; Anim2 and Anim3 clear it while they
                // run.
                Block.GetComponent<Animation_Touch>().why = true;

                default_scale = Block.GetComponent<Transform>().localScale;
                default_rotation = Block.GetComponent<Transform>().localRotation;
                default_pos = Block.GetComponent<Transform>().localPosition;
                Anim1 = Block.GetComponent<Animation_Touch>().Anim1;
                Anim2 = Block.GetComponent<Animation_Touch>().Anim2;
                Anim3 = Block.GetComponent<Animation_Touch>().Anim3;
                default_anim = Block.GetComponent<Animation_Touch>().default_anim;
                // The default sound is set as the source's clip so later Stop calls end it.
                Block.GetComponent<AudioSource>().clip = Block.GetComponent<Animation_Touch>().animDefSound;
                Block.GetComponent<AudioSource>().Play();
                // tot counts every child of Parent, the light included.
                tot = Parent.transform.childCount;

            }
            else if (!Model && !hidden)
            {
                // Exit edge: runs once when Model turns false while the model is shown.
                hidden = true;
                Block.GetComponent<AudioSource>().Stop();
                Block.gameObject.transform.localPosition = Vector3.zero;
                Block.gameObject.transform.localRotation = default_rotation;
                             
                
                // j marks a model whose holder animates too; its clip is stopped and its rotation
                // cleared so the next showing starts straight.
                if (Block.GetComponent<Animation_Touch>().j)
                {
                    dummy.GetComponent<Animation>().Stop();
                    dummy.transform.localRotation = Quaternion.identity;
                }

                lght.gameObject.SetActive(false);
                Block.transform.localScale = default_scale;
                Block.transform.localPosition = default_pos;
                Block.GetComponent<Animation_Touch>().tch = true;
                Anim1_Btn.SetActive(false);
                Anim2_Btn.SetActive(false);
                Anim3_Btn.SetActive(false);

                Prev_Btn.SetActive(false);
                Next_Btn.SetActive(false);
                Sond_Btn.SetActive(false);
                Anim_Btn.SetActive(false);
                Rott_Btn.SetActive(false);

                Block.GetComponent<Animation_Touch>().enabled = false;
                Block.gameObject.SetActive(false);
                Parent = null;

                n = 0;
                // Block is cleared here, so the button handlers expect Model to turn true again
                // before they are pressed.
                Block = null;
            }
            #endregion
    }



    #region previous/next

    /// <summary>
    /// Steps to the previous child of Parent, wrapping from first to last: with tot 3 and n 0 it
    /// shows child 2 and sets n to 2.
    /// </summary>
    public void previous()
    {
        if (n > 0)
        {
            // The current child is hidden before the swap so one child shows at a time.
            Block.gameObject.SetActive(false);
            Block = Parent.transform.GetChild(n - 1).gameObject;
            Block.gameObject.SetActive(true);
            n--;
        }
        else
        {
            Block.gameObject.SetActive(false);
            Block = Parent.transform.GetChild(tot - 1).gameObject;
            Block.gameObject.SetActive(true);
            n = tot - 1;
        }
    }

    /// <summary>
    /// Steps to the next child, wrapping from last to first: with tot 3 and n 2 it shows child 0
    /// and sets n to 0.
    /// </summary>
    public void next()
    {
        if (n < tot - 1)
        {
            Block.gameObject.SetActive(false);
            Block = Parent.transform.GetChild(n + 1).gameObject;
            Block.gameObject.SetActive(true);
            n++;
        }
        else
        {
            Block.gameObject.SetActive(false);
            Block = Parent.transform.GetChild(0).gameObject;
            Block.gameObject.SetActive(true);
            n = 0;
        }

    }
    #endregion 
    #region audioPlay

    /// <summary>
    /// sound is cleared at once, so further presses do nothing until Play_audio_Engl sets it back.
    /// </summary>
    public void Audio_Play()
    {
        if (sound)
        {
            sound = false;
            StartCoroutine(Play_audio_Engl());
        }

    }

    public IEnumerator Play_audio_Engl()
    {
        // Losing the card clears the field Block during the waits, so this keeps its own model.
        GameObject Block = this.Block;
        // This object's own AudioSource is paused, not stopped, so it carries on from where it was
        // once the clips end.
        gameObject.GetComponent<AudioSource>().Pause();
        Block.GetComponent<AudioSource>().PlayOneShot(Block.GetComponent<Animation_Touch>().alphabet);
        // Each wait lasts the clip's length, so the name starts as the alphabet clip ends; a 2 s
        // and a 1.5 s clip keep sound false for 3.5 s.
        yield return new WaitForSeconds(Block.GetComponent<Animation_Touch>().alphabet.length);
        Block.GetComponent<AudioSource>().PlayOneShot(Block.GetComponent<Animation_Touch>().animalName);
        yield return new WaitForSeconds(Block.GetComponent<Animation_Touch>().animalName.length);
        gameObject.GetComponent<AudioSource>().UnPause();
        sound = true;
    
    }
    #endregion
    #region Animtions

    /// <summary>
    /// Refused while Anim2 or Anim3 runs. It does not clear why itself, since Play_Anim1 does all
    /// its work before its first wait.
    /// </summary>
    public void Anim1_Play()
    {
        if (Block.GetComponent<Animation_Touch>().why)
        {
            StartCoroutine(Play_Anim1());
        }

    }
    /// <summary>
    /// Toggles on d: with d true it starts Anim1 and animSound1 and sets d false; with d false it
    /// returns to default_anim and animDefSound and sets d true.
    /// </summary>
    IEnumerator Play_Anim1()
    {
        if (Block.GetComponent<Animation_Touch>().d)
        {
            if (Block.GetComponent<Animation_Touch>().j)
            {
                
                Block.GetComponent<Animation_Touch>().tch = false;
                Block.GetComponent<AudioSource>().Stop();
                Block.GetComponent<Animation>().Play(Anim1);
                // For j models the Block moves to x -0.25 at its resting height while the holder
                // plays its own animation.
                Block.gameObject.transform.localPosition = new Vector3(-0.25f, default_pos.y, 0f);
                dummy.GetComponent<Animation>().Play();
                Block.GetComponent<Animation_Touch>().tch = false;
            
                Block.GetComponent<Animation_Touch>().d = false;
                Block.GetComponent<AudioSource>().clip = Block.GetComponent<Animation_Touch>().animSound1;
                Block.GetComponent<AudioSource>().Play();
            }
            else
            {
                Block.GetComponent<AudioSource>().Stop();
                Block.GetComponent<AudioSource>().PlayOneShot(Block.GetComponent<Animation_Touch>().animSound1);
                Block.GetComponent<Animation>().Play(Anim1);
                Block.GetComponent<Animation_Touch>().d = false;
                Block.GetComponent<AudioSource>().clip = Block.GetComponent<Animation_Touch>().animSound1;
                Block.GetComponent<AudioSource>().Play();
            }
        }
        else if (!Block.GetComponent<Animation_Touch>().d)
        {
            // Return path: the model goes back to its resting pose, clip and sound.
            Block.GetComponent<Animation_Touch>().tch = true;
            if (Block.GetComponent<Animation_Touch>().j)
            {
                Block.GetComponent<AudioSource>().Stop();
                Block.gameObject.transform.localPosition = Vector3.zero;
                Block.gameObject.transform.localRotation = default_rotation;
                Block.gameObject.transform.localPosition = default_pos;
                dummy.GetComponent<Animation>().Stop();
                    Block.GetComponent<Animation>().Play(default_anim);
                Block.GetComponent<Animation_Touch>().tch = true;
                dummy.transform.localRotation = Quaternion.identity;
                Block.GetComponent<AudioSource>().clip = Block.GetComponent<Animation_Touch>().animDefSound;
                Block.GetComponent<AudioSource>().Play();
                Block.GetComponent<Animation_Touch>().d = true;
            }
            else
            {
                Block.GetComponent<AudioSource>().Stop();
                Block.GetComponent<Animation>().Play(default_anim);
                Block.GetComponent<AudioSource>().clip = Block.GetComponent<Animation_Touch>().animDefSound;

                Block.GetComponent<AudioSource>().Play();
                Block.GetComponent<Animation_Touch>().d = true;
             }
        }
        // This wait comes after all the work, so nothing waits on it.
        yield return new WaitForSeconds(1f);
    }

    /// <summary>
    /// Clears why for the run so no animation button can start another clip, and sets d true so the
    /// next Anim1 press plays Anim1 instead of returning to rest.
    /// </summary>
    public void Anim2_Play()
    {
        if (Block.GetComponent<Animation_Touch>().why)
        {
            Block.GetComponent<Animation_Touch>().why = false;
            Block.GetComponent<Animation_Touch>().d = true;
            StartCoroutine(Play_Anim2());
        }

    }
    /// <summary>
    /// Plays Anim2 and animSound2 once, waits the clip's length plus 2 s, then goes back to
    /// default_anim and animDefSound; for j models it also stops the holder and restores the pose.
    /// </summary>
    IEnumerator Play_Anim2()
    {
        // Losing the card clears the field Block during the waits, so this keeps its own model.
        GameObject Block = this.Block;
        Block.GetComponent<Animation_Touch>().tch = true;
        if (Block.GetComponent<Animation_Touch>().j)
        {
            Block.GetComponent<AudioSource>().Stop();
            Block.GetComponent<AudioSource>().PlayOneShot(Block.GetComponent<Animation_Touch>().animSound2);
                dummy.GetComponent<Animation>().Stop();
            Block.GetComponent<Animation_Touch>().tch = true;
            Block.GetComponent<Animation>().Play(Anim2);
            // A 3 s Anim2 clip keeps the animation buttons locked for 5 s.
            yield return new WaitForSeconds(Block.GetComponent<Animation>().GetClip(Anim2).length);
            yield return new WaitForSeconds(2f);
            Block.GetComponent<AudioSource>().Stop();
            Block.gameObject.transform.localPosition = default_pos;
            Block.gameObject.transform.localRotation = default_rotation;
            dummy.transform.localRotation = Quaternion.identity;
            Block.GetComponent<Animation>().Play(default_anim);
            Block.GetComponent<AudioSource>().clip = Block.GetComponent<Animation_Touch>().animDefSound;

            Block.GetComponent<AudioSource>().Play();

        }
        else
        {
            Block.GetComponent<AudioSource>().Stop();
            Block.GetComponent<AudioSource>().PlayOneShot(Block.GetComponent<Animation_Touch>().animSound2);
            Block.GetComponent<Animation>().Play(Anim2);
            yield return new WaitForSeconds(Block.GetComponent<Animation>().GetClip(Anim2).length);
            yield return new WaitForSeconds(2f);
                 
                 Block.GetComponent<AudioSource>().Stop();
                 Block.GetComponent<Animation>().Play(default_anim);
                Block.GetComponent<AudioSource>().clip = Block.GetComponent<Animation_Touch>().animDefSound;

                Block.GetComponent<AudioSource>().Play();

        }
        // why is set back only once the whole sequence has ended.
        Block.GetComponent<Animation_Touch>().why = true;

    }

    /// <summary>
    /// Same gate and flags as Anim2_Play.
    /// </summary>
    public void Anim3_Play()
    {
        if (Block.GetComponent<Animation_Touch>().why)
        {
            Block.GetComponent<Animation_Touch>().why = false;
            Block.GetComponent<Animation_Touch>().d = true;
            StartCoroutine(Play_Anim3());
        }

    }
    /// <summary>
    /// Like Play_Anim2, but returns to rest as soon as the Anim3 clip ends, with no extra 2 s.
    /// </summary>
    IEnumerator Play_Anim3()
    {
        // Losing the card clears the field Block during the waits, so this keeps its own model.
        GameObject Block = this.Block;
        Block.GetComponent<Animation_Touch>().tch = true;
        if (Block.GetComponent<Animation_Touch>().j)
        {
            Block.GetComponent<AudioSource>().Stop();
            Block.GetComponent<AudioSource>().PlayOneShot(Block.GetComponent<Animation_Touch>().animSound3);
            Block.GetComponent<Animation>().Play(Anim3);
            yield return new WaitForSeconds(Block.GetComponent<Animation>().GetClip(Anim3).length);
                 // Here the holder is stopped after the clip, whereas Play_Anim2 stops it before.
                 dummy.GetComponent<Animation>().Stop();
            Block.GetComponent<Animation_Touch>().tch = true;
            Block.gameObject.transform.localPosition = default_pos;
            Block.gameObject.transform.localRotation = default_rotation;
            dummy.transform.localRotation = Quaternion.identity;
            Block.GetComponent<Animation>().Play(default_anim);
            Block.GetComponent<AudioSource>().clip = Block.GetComponent<Animation_Touch>().animDefSound;

            Block.GetComponent<AudioSource>().Play();

        }
        else
        {
            Block.GetComponent<AudioSource>().Stop();
            Block.GetComponent<AudioSource>().PlayOneShot(Block.GetComponent<Animation_Touch>().animSound3);
            Block.GetComponent<Animation>().Play(Anim3);
            yield return new WaitForSeconds(Block.GetComponent<Animation>().GetClip(Anim3).length);
                 
            Block.GetComponent<Animation>().Play(default_anim);
            Block.GetComponent<AudioSource>().clip = Block.GetComponent<Animation_Touch>().animDefSound;

            Block.GetComponent<AudioSource>().Play();

        }
        Block.GetComponent<Animation_Touch>().why = true;

    }

    #endregion

    #region Rotation

    /// <summary>
    /// Toggles between the resting pose and a 90 degree tilt; x true means at rest. The axis
    /// depends on the flags: rot true tilts -90 about local X, rot and batwhale both false tilt -90
    /// about local Z, and rot false with batwhale true tilts +90 about X.
    /// </summary>
    public void Rotate()
    {

        if (Block.GetComponent<Animation_Touch>().rot)
        {
          if (Block.GetComponent<Animation_Touch>().x)
          {
             // Resetting first makes the tilt start from the saved pose whatever the current
             // rotation.
             Block.transform.localRotation = default_rotation;
             Block.transform.Rotate(new Vector3(-90, 0, 0), Space.Self);
             Block.GetComponent<Animation_Touch>().x = false;
             Block.GetComponent<Animation_Touch>().tch = false;

          }
          else
          {
             // The return turn is relative, so it lands on default_rotation only if nothing turned
             // the model while tilted.
             Block.transform.Rotate(new Vector3(90, 0, 0), Space.Self);
             Block.GetComponent<Animation_Touch>().x = true;
             Block.GetComponent<Animation_Touch>().tch = true;
          }
        }
       else if ((Block.GetComponent<Animation_Touch>().rot == false) && (Block.GetComponent<Animation_Touch>().batwhale == false) )
       {
           if (Block.GetComponent<Animation_Touch>().x)
             {
                Block.transform.localRotation = default_rotation;
                Block.transform.Rotate(new Vector3(0, 0, -90), Space.Self);
                Block.GetComponent<Animation_Touch>().x = false;
                Block.GetComponent<Animation_Touch>().tch = false;

             }
            else
            {
                Block.transform.Rotate(new Vector3(0, 0, 90), Space.Self);
                Block.GetComponent<Animation_Touch>().x = true;
                Block.GetComponent<Animation_Touch>().tch = true;
            }
       }
       else
       {
            if (Block.GetComponent<Animation_Touch>().x)
           {
              Block.transform.localRotation = default_rotation;
              Block.transform.Rotate(new Vector3(90, 0, 0), Space.Self);
              Block.GetComponent<Animation_Touch>().x = false;
              Block.GetComponent<Animation_Touch>().tch = false;

           }
            else
             {
                Block.transform.Rotate(new Vector3(-90, 0, 0), Space.Self);
                Block.GetComponent<Animation_Touch>().x = true;
                Block.GetComponent<Animation_Touch>().tch = true;
             }
        }
    }
    #endregion
    #region screenshot

    /// <summary>
    /// Plays the shutter sound, hides cnvas, makes sure the DCIM folder exists, requests a
    /// screenshot file and starts Capture for the stored copy.
    /// </summary>
    public void ScreenShot()
    {

        audio_s.PlayOneShot (scrnshot);

        cnvas.SetActive(false);
        // The folder has to exist before the screenshot is written into it.
        if (!Directory.Exists("storage/emulated/0/DCIM/AnimalLive3D"))
        {

            Directory.CreateDirectory("storage/emulated/0/DCIM/AnimalLive3D");
        }


        // The file is named after the moment of capture, to the millisecond, so no capture
        // overwrites another. The relative path climbs out of the app's data folder to reach the
        // DCIM folder made above.
        Application.CaptureScreenshot("../../../../DCIM/AnimalLive3D/Augmented" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".png", 1);

        StartCoroutine(Capture());
    }

    IEnumerator Capture()
    {
        // Capture reads after rendering ends with cnvas still hidden, so the stored copy lacks the
        // UI; cnvas is shown again only at the end.
        yield return new WaitForEndOfFrame();
        // The frame is also kept for the gallery, as a base64 PNG in the next Image slot.
        Texture2D tex = new Texture2D(Screen.width, Screen.height);
        tex.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        tex.Apply();
        // imgindx reads as 0 when unset, so the first shot is stored as Image (0) and imgindx
        // becomes 1, then Image (1), and so on.
        PlayerPrefs.SetString("Image (" + PlayerPrefs.GetInt("imgindx") + ")", Convert.ToBase64String(tex.EncodeToPNG()));
        PlayerPrefs.SetInt("imgindx", PlayerPrefs.GetInt("imgindx") + 1);
        // Save writes the prefs now instead of waiting for the app to quit.
        PlayerPrefs.Save();
        cnvas.SetActive(true);
    }
    #endregion

    public void OnSceneChange(string SceneName)
    {
        SceneManager.LoadScene(SceneName);
    }



}
