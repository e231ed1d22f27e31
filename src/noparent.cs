/*
 * Once the object has no parent, waits two seconds and loads the gameover scene; Update starts
 * another such coroutine on each frame it stays unparented.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class noparent : MonoBehaviour
{
   
    // Update is called once per frame
    void Update()
    {
        if (transform.parent==null)
        {
            StartCoroutine("changescene");
        }
    }
    IEnumerator changescene()
    {
        yield return new WaitForSeconds(2);
        SceneManager.LoadScene("gameover");
    }
}
