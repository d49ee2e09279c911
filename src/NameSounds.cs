using UnityEngine;

/// <summary>
/// Holds a per-card pair of audio clips; no behaviour of its own.
/// </summary>
public class NameSounds : MonoBehaviour
{
    public AudioClip English;
    public AudioClip Urdu;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
