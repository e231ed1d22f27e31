/*
 * Waits until the object sits below a point just above the camera, then tweens it to the set X.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class allhorizontalMover : MonoBehaviour
{
    public float movement;
    // Use this for initialization
    void Start()
    {
        Invoke("slide", 0f);
    }


    public void slide()
    {
        StartCoroutine("waitandgo");
    }

    IEnumerator waitandgo()
    {
        // Checked every frame; for example, with the camera at y 5, the object moves once its y
        // drops below 6.3.
        yield return new WaitUntil(() => transform.position.y < Camera.main.transform.position.y + 1.3f);
        transform.DOMoveX(movement, 0.55f);

    }




}
