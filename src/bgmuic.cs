/*
 * Keeps one background music player across scenes and mutes or unmutes it every frame from the
 * shared music flag.
 */
using UnityEngine;

public class bgmuic : MonoBehaviour
{
    /// <summary>
    /// Static, so later copies of this object skip the play and DontDestroyOnLoad.
    /// </summary>
    static bool AudioBegan = false;

    void Awake()
    {
        if (!AudioBegan)
        {
            GetComponent<AudioSource>().Play();
            DontDestroyOnLoad(gameObject);
            AudioBegan = true;
        }

    }

    void Start()
    {
        GetComponent<bgmuic>().enabled = true;
        if (!valuepasser.instance.music)
        {
            // Update only changes mute, so it never undoes this pause.
            GetComponent<AudioSource>().Pause();
        }

    }



    void Update()
    {
        if (!valuepasser.instance.music)
        {
            GetComponent<AudioSource>().mute = true;
        }
        else if (valuepasser.instance.music)
        {
            GetComponent<AudioSource>().mute = false;
        }
    }
}
