/*
 * Single persistent object that, on the first launch on a device, writes default values for the
 * preferences the other scripts read. Awake keeps only the first instance alive across scene loads
 * and destroys later copies. OnDestroy clears the static slot so a new copy can take over.
 */
using UnityEngine;

public class GlobalGameObject_Script : MonoBehaviour {

    static GlobalGameObject_Script instance = null;

    void Awake()
    {
        if (instance)
        {
            // DestroyImmediate removes the duplicate at once, so its Start does not run and the
            // defaults are not written again.
            DestroyImmediate(gameObject);
        }
        else
        {
            DontDestroyOnLoad(gameObject);
            instance = this;
        }
    }

    // Use this for initialization
    void Start () {
        // The marker key exists only after the defaults were written once, so saved settings
        // survive later launches; its stored number is not read here.
        if (PlayerPrefs.HasKey("settingsDone287716"))
        {
            ;
        }
        else
        {
            PlayerPrefs.SetInt("settingsDone287716", 2000);
            PlayerPrefs.SetInt("W", 0);
            PlayerPrefs.SetInt("X", 0);
            PlayerPrefs.SetInt("ImageIndex", 0);
            PlayerPrefs.SetInt("InGameMusic", 1);
            PlayerPrefs.SetInt("BgMusic", 1);
            PlayerPrefs.SetInt("Tutorial", 1);
			// Gallery slots Image (0) through Image (20) are reset here; ImageGets and Large_Image
			// read them under the same names.
			PlayerPrefs.SetString ("Image (" + 0 + ")", null);
			PlayerPrefs.SetString ("Image (" + 1 + ")", null);
			PlayerPrefs.SetString ("Image (" + 2 + ")", null);
			PlayerPrefs.SetString ("Image (" + 3 + ")", null);
			PlayerPrefs.SetString ("Image (" + 4 + ")", null);
			PlayerPrefs.SetString ("Image (" + 5 + ")", null);
			PlayerPrefs.SetString ("Image (" + 6 + ")", null);
			PlayerPrefs.SetString ("Image (" + 7 + ")", null);
			PlayerPrefs.SetString ("Image (" + 8 + ")", null);
			PlayerPrefs.SetString ("Image (" + 9 + ")", null);
			PlayerPrefs.SetString ("Image (" + 10 + ")", null);
			PlayerPrefs.SetString ("Image (" + 11 + ")", null);
			PlayerPrefs.SetString ("Image (" + 12 + ")", null);
			PlayerPrefs.SetString ("Image (" + 13 + ")", null);
			PlayerPrefs.SetString ("Image (" + 14 + ")", null);
			PlayerPrefs.SetString ("Image (" + 15 + ")", null);
			PlayerPrefs.SetString ("Image (" + 16 + ")", null);
			PlayerPrefs.SetString ("Image (" + 17 + ")", null);
			PlayerPrefs.SetString ("Image (" + 18 + ")", null);
			PlayerPrefs.SetString ("Image (" + 19 + ")", null);
			PlayerPrefs.SetString ("Image (" + 20 + ")", null);
			PlayerPrefs.SetInt ("imgindx", 0);
			PlayerPrefs.SetInt ("loader", 0);
			PlayerPrefs.Save();
        }

        DontDestroyOnLoad(gameObject);
    }
	
    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }
}
