/*
 * Fills the static prefab arrays of spawningobjects from the training, easy, medium and hard
 * Resources folders. Start then begins loading the scene named by currentscene in the background
 * with activation held back. restart runs Fade, which lets that preloaded scene switch in and
 * clears newmovement.starter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class newscene : MonoBehaviour
{

    AsyncOperation async;
    Color c;
    Vector3 scalerend;
    public string currentscene;
    
    bool faded=false;
    void Awake()
    {
        spawningobjects.training = Resources.LoadAll<GameObject>("training");
        spawningobjects.easy = Resources.LoadAll<GameObject>("easy");
        spawningobjects.medium = Resources.LoadAll<GameObject>("medium");
        spawningobjects.hard   = Resources.LoadAll<GameObject>("hard");
    }
    // Start is called before the first frame update
    void Start()
    {
        scalerend=new Vector3( Screen.width,Screen.height,0);
        valuepasser.instance.heartrequirednumb = 3;
        c = new Color(0, 0, 0, 0);
        async = SceneManager.LoadSceneAsync(currentscene);
        // Holding activation keeps the finished load parked until restart releases it.
        async.allowSceneActivation = false;
    }

    public void restart()
    {
        StartCoroutine("Fade");

    }
    IEnumerator Fade()
    {
        async.allowSceneActivation = true;
        newmovement.starter = false;
        yield return null;

    }

}
