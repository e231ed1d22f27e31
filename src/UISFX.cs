/*
 * Plays the AudioSource on this object whenever UIsound is called.
 */
using UnityEngine;

public class UISFX : MonoBehaviour {

    public void UIsound()
    {
        GetComponent<AudioSource>().Play();
    }
    
}
