using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

/// <summary>
/// Fades a target's CanvasGroup out, then loads the scene of the given build index.
/// </summary>
public class FadeManager : MonoBehaviour {

	public float fadeTime = 1f;

	public void FadeTransition(GameObject target, int scene){
		StartCoroutine(Fade(target, scene));
	}

	IEnumerator Fade(GameObject target, int scene){
		CanvasGroup group = target.GetComponent<CanvasGroup>();
		float t = 0;
		while (t < fadeTime){
			group.alpha = 1 - t / fadeTime;
			yield return null;
			t += Time.deltaTime;
		}
		group.alpha = 0;
		SceneManager.LoadScene(scene);
	}
}
