using UnityEngine;

/// <summary>
/// Spins around the screen axis at speed degrees per second, independent of frame rate.
/// </summary>
public class rotate : MonoBehaviour
{
    public float speed;
    // Update is called once per frame
    void Update()
    {
        gameObject.transform.Rotate(Vector3.forward, speed * Time.deltaTime);
    }
}
