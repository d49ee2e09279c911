/*
 * Runs the quiz's pause menu on the Escape key. The first press plays QuizExit and, once it ends,
 * freezes time; a later press unfreezes and plays QuizResume, and shown clears when that clip
 * ends. Presses during either clip do nothing.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class QuizEscape : MonoBehaviour {
    private bool shown;
    private bool opened;
    public Animation anim;
    public string Loaded;
	// Use this for initialization
	void Start () {
        anim = gameObject.GetComponent<Animation>();
        shown = false;
        opened = false;
        
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Both false means idle; both true means paused and fully shown.
            if (!shown&&!opened)
            {
                opened = true;
                anim.Play("QuizExit");
                StartCoroutine(press());
            }
            else
                if (shown&&opened)
                {
                    Time.timeScale = 1;
                    anim.Play("QuizResume");
                    opened = false;
                    StartCoroutine(press1());
                }
        }
	}
   public void resume()
    {
        Time.timeScale = 1;
        shown = false;
        opened = false;
        anim.Play("QuizResume");
    }
   public void OnCloseQuiz()
   {
       // timeScale is global and carries into the next scene, so it is restored before loading.
       Time.timeScale = 1;
       SceneManager.LoadScene(Loaded); 
   }
   IEnumerator press()
   {
       // This wait uses scaled time, which still runs because timeScale drops to 0 only after it.
       yield return new WaitForSeconds(anim.GetClip("QuizExit").length);
       Time.timeScale = 0;
       shown = true;
   }
   IEnumerator press1()
   {
       yield return new WaitForSeconds(anim.GetClip("QuizResume").length);
       shown =false;
   }
}
