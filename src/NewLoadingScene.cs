/*
 * Shows a fill bar while the scene named by Loaded loads in the background, then removes itself.
 * The first copy to start keeps itself across the load, and any copy started while it exists
 * destroys itself in Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class NewLoadingScene : MonoBehaviour
{

    public string Loaded;
    public Image img;
    static Canvas instance;
    void Start()
    {
        if (instance)
        {
            Destroy(gameObject);
            return;
        }
        instance = GetComponent<Canvas>();
        DontDestroyOnLoad(this);
        StartCoroutine(Loading());
    }
    IEnumerator Loading()
    {
        AsyncOperation op = SceneManager.LoadSceneAsync(Loaded);
        op.allowSceneActivation = true;
        while (!op.isDone)
        {
            img.fillAmount = op.progress;
            yield return null;
        }
        img.fillAmount = 1;
        // Holds the full bar for 0.2 s before the object is destroyed.
        yield return new WaitForSeconds(0.2f);
        Destroy(gameObject);
    }
}
