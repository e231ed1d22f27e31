/*
 * Removes a heart that overlaps an enemy or score object: Update polls a 0.7-unit circle each
 * frame, and OnTriggerStay2D catches trigger contacts whose bounds intersect its own.
 */
using UnityEngine;

public class heartcolliderdest : MonoBehaviour
{
    void Update()
    {

        Collider2D[] collidersinrange = Physics2D.OverlapCircleAll(transform.position, 0.7f);
        foreach (var it in collidersinrange)
        {
            if (it.tag == "enemy" || it.tag == "score")
            {
                Destroy(gameObject);
            }
        }
    }
    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.tag == "enemy" || other.tag == "score")
        {
            if (other.bounds.Intersects(GetComponent<Collider2D>().bounds))
            {

                Destroy(gameObject);
            }
        }

    }
}
