/*
 * Slides this object along X to the set position and back, endlessly, at constant speed.
 */
using UnityEngine;
using DG.Tweening;

public class RotationTurn : MonoBehaviour
{
    public float movement;
    public float time;

    private void Start()
    {
        transform.DOMoveX(movement, time).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);

    }

}
