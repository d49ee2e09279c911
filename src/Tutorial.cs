/*
 * Shows or hides the tutorial from the saved Tutorial pref and pages through its slides. Update
 * copies the pref onto the tutorial object every frame, so close and TutOn take effect on the next
 * frame. previous and next show one child of Parent at a time, wrapping at both ends.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tutorial : MonoBehaviour {
    public GameObject tutorial;   
	public GameObject Parent;
	private GameObject Block;    
	private int tot;
	private int n;
    
	// Use this for initialization
	void Start () {
        tot = Parent.transform.childCount;
		n = 0;
    	// Treats the first slide as the one visible at start, matching n of 0.
    	Block = Parent.transform.GetChild(0).gameObject;
	}
	
	// Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("Tutorial") == 1)
        {
            tutorial.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Tutorial") == 0)
        {
            // A value other than 0 or 1 leaves the object as it is.
            tutorial.gameObject.SetActive(false);
        }
    }

    #region previous/next

	public void previous()
	{
        if ((n > 0) )
			{
				Block.gameObject.SetActive(false);
				// With tot 4 and n 0, previous wraps to child 3 and next from 3 wraps to child 0.
				Block = Parent.transform.GetChild(n-1).gameObject;
				Block.gameObject.SetActive(true);
				n--;
			}
			else
			{
				Block.gameObject.SetActive(false);
				Block = Parent.transform.GetChild(tot-1).gameObject;
				Block.gameObject.SetActive(true);
				n = tot - 1;
			}
	}

	public void next()
	{
        if ((n < tot - 1))
			{
				Block.gameObject.SetActive(false);
				Block = Parent.transform.GetChild(n+1).gameObject;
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

    public void close()
    {
        PlayerPrefs.SetInt("Tutorial", 0);
        PlayerPrefs.Save();
    }

    public void TutOn()
    {
        PlayerPrefs.SetInt("Tutorial", 1);
        PlayerPrefs.Save();
    }
}
