/*
 * Removes this container object once it has no children left.
 */
using UnityEngine;

public class destroysetupscript : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        if(transform.childCount == 0)
        {
            Destroy(gameObject);
        }
    }
}
