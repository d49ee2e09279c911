/*
 * Handles the Escape key in one of five modes picked by the change string: modes 1, 3 and 4 toggle
 * an animated panel, while modes 2 and 5 load the scene named in Loaded. Opening a panel sets
 * opened at once, and a coroutine sets shown after the opening clip's length, pausing time in
 * modes 3 and 4. Closing restores time, clears opened and lets a coroutine clear shown after the
 * closing clip. The public methods reset the panel, quit, or load Loaded with time restored.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class error : MonoBehaviour
{
    public string Loaded;
    public string change;
    public Animation anim;
    /// <summary>
    /// opened is set as soon as a panel starts opening and shown only once its clip finishes.
    /// Escape acts only when both match, so presses during a clip are ignored.
    /// </summary>
    private bool shown, opened;

    // Use this for initialization
    void Start()
    {
        anim = gameObject.GetComponent<Animation>();
        shown = false;
        opened = false;
        // Only mode "3" acts at start, playing the AudioSource on the object named MusicSource;
        // other or unknown values do nothing here.
        switch (change)
        {
            case "1":
                break;
            case "2":
                break;
            case "3":
                GameObject.Find("MusicSource").GetComponent<AudioSource>().Play();
                break;
            case "4":
                break;
            case "5":
                break;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            switch (change)
            {
                case "1":
                    if (!shown && !opened)
                    {
                        opened = true;
                        anim.Play("Wind_Settings");
                        StartCoroutine(press());
                    }
                    else if (shown && opened)
                    {
                        // Time is restored before the closing coroutine starts because
                        // WaitForSeconds counts scaled time and would never finish while timeScale
                        // is 0.
                        Time.timeScale = 1;
                        anim.Play("Wind_Settings_Off");
                        opened = false;
                        StartCoroutine(press1());
                    }
                    break;

                case "2":
                    // Stops MusicSource before leaving, whereas mode 5 loads Loaded without
                    // touching the music.
                    GameObject.Find("MusicSource").GetComponent<AudioSource>().Stop();
                    SceneManager.LoadScene(Loaded);
                    break;
                case "3":
                    if (!shown && !opened)
                    {
                        opened = true;
                        anim.Play("QuizExit");
                        StartCoroutine(pressnew1again());
                    }
                    else if (shown && opened)
                    {
                        Time.timeScale = 1;
                        anim.Play("QuizResume");
                        opened = false;
                        StartCoroutine(pressnew2());
                    }
                    break;

                case "4":
                    if (!shown && !opened)
                    {
                        opened = true;
                        anim.Play("Wind_Settings");
                        StartCoroutine(pressnew());
                    }
                    else if (shown && opened)
                    {
                        Time.timeScale = 1;
                        anim.Play("Wind_Settings_Off");
                        opened = false;
                        StartCoroutine(pressnew1());
                    }
                    break;
                case "5":
                    SceneManager.LoadScene(Loaded);
                    break;
            }
        }
    }

    /// <summary>
    /// Clears both flags immediately instead of waiting for the close clip, so the next Escape
    /// press can reopen at once; time scale is left as it is.
    /// </summary>
    public void resume()
    {
        shown = false;
        opened = false;
        anim.Play("Wind_Settings_Off");
    }

    /// <summary>
    /// Application.Quit has no effect when running inside the Unity editor.
    /// </summary>
    public void OnClose()
    {
        Application.Quit();
    }

    /// <summary>
    /// Mode 1 marks the panel shown after the Wind_Settings clip length but never pauses time.
    /// </summary>
    IEnumerator press()
    {
        yield return new WaitForSeconds(anim.GetClip("Wind_Settings").length);

        shown = true;
    }

    IEnumerator press1()
    {
        yield return new WaitForSeconds(anim.GetClip("Wind_Settings_Off").length);

        shown = false;
    }

    /// <summary>
    /// Like resume, but also unpauses time, matching mode 4, which pauses once its panel is open.
    /// </summary>
    public void resumeSoundQuiz()
    {
        Time.timeScale = 1;
        shown = false;
        opened = false;
        anim.Play("Wind_Settings_Off");
    }

    IEnumerator pressnew()
    {
        yield return new WaitForSeconds(anim.GetClip("Wind_Settings").length);
        // Pausing comes after the wait, so the clip length is measured while time still runs.
        Time.timeScale = 0;
        shown = true;
    }

    IEnumerator pressnew1()
    {
        yield return new WaitForSeconds(anim.GetClip("Wind_Settings_Off").length);

        shown = false;
    }

    /// <summary>
    /// Mode 3 counterpart of resumeSoundQuiz, playing QuizResume instead of Wind_Settings_Off.
    /// </summary>
    public void resume1()
    {
        Time.timeScale = 1;
        shown = false;
        opened = false;
        anim.Play("QuizResume");
    }

    public void OnCloseQuiz1()
    {
        GameObject.Find("MusicSource").GetComponent<AudioSource>().Stop();
        Time.timeScale = 1;
        // Time.timeScale persists across scene loads, so it is reset to 1 first to keep the new
        // scene from starting paused.
        SceneManager.LoadScene(Loaded);
    }

    public void OnCloseQuizSound()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene(Loaded);
    }

    IEnumerator pressnew1again()
    {
        yield return new WaitForSeconds(anim.GetClip("QuizExit").length);
        Time.timeScale = 0;
        shown = true;
    }

    IEnumerator pressnew2()
    {
        yield return new WaitForSeconds(anim.GetClip("QuizResume").length);

        shown = false;
    }
}
