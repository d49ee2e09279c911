using UnityEngine;

/// <summary>
/// Plays a shutter sound on press; the capture itself happens elsewhere.
/// </summary>
public class ScreenShot : MonoBehaviour
{

    public AudioClip sound;
    AudioSource audio_s;
    /// <summary>
    /// Not used.
    /// </summary>
    private const string mSIMC = "android.provider.MediaStore$Images$Media";

    // Use this for initialization
    void Start()
    {
        audio_s = GetComponent<AudioSource>();
    }
    public void OnPress()
    {
        audio_s.PlayOneShot(sound);
    }
}
