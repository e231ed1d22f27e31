/*
 * Moves this object, which also carries the Camera, upward and spawns prefabs ahead of it. Start
 * resets the static speed and waits in startInitial until newmovement.starter is set, then
 * schedules repeating spawns, pool switches and heart drops. The static pools must already be
 * filled before Start copies training into bg. Every 15 seconds the camera background fades toward
 * the colour picked by the latest spawnbgelements call and speed rises by 7 percent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
public class spawningobjects : MonoBehaviour
{
    private GameObject[] bg;

    public static GameObject[] training;
    public static GameObject[] easy;
    public static GameObject[] medium;
    public static GameObject[] hard;

    public GameObject circleinitial;
    public GameObject heartprefab;
    private Color c;
    private float spawntime=5f;
    /// <summary>
    /// Static and reset to 2.7 in Start, so a reloaded scene does not inherit the sped-up value.
    /// </summary>
    public static float speed;
    float i;
    bool pause;
    /// <summary>
    /// While true, Update cancels every Invoke and InvokeRepeating on this component each frame,
    /// stopping all spawning.
    /// </summary>
    public static bool cancelinvoke;
    int switchcolor;
    // Start is called before the first frame update
    void Start()
    {
        bg = training;
        cancelinvoke =false;
       
        speed = 2.7f;
        StartCoroutine("startInitial");

        
        Sequence mySequence = DOTween.Sequence();
        mySequence.Append(circleinitial.transform.DOScale(new Vector3(4f, 4f, 0), 0.6f).SetRelative());

        
        mySequence.Join(circleinitial.transform.GetComponent<SpriteRenderer>().DOFade(0, 0.5f));
        mySequence.SetLoops(-1);
        
        
        

        // The id lets Update kill this looping pulse with DOTween.Kill(1) once play starts.
        mySequence.id = 1;
    }

    // Update is called once per frame
    void Update()
    {
        if(newmovement.starter)
        transform.GetComponent<Rigidbody2D>().velocity = Vector2.up * speed;
        i = Random.Range(0,1);

        if (cancelinvoke)
        {
            CancelInvoke();
        }

        if (newmovement.starter)
        {
            Destroy(circleinitial.gameObject);
            DOTween.Kill(1);
        }
    }
    void spawnbgelements()
    {
        
        // Counts 1 to 10 and wraps to 0: starting from 0, calls one to ten give 1 to 10 and the
        // eleventh gives 0.
        if (switchcolor<10)
        {
            switchcolor += 1;
        }
        else if (switchcolor==10)
        {
            switchcolor = 0;
        }

        
        Instantiate(bg[UnityEngine.Random.Range(0, bg.Length)], new Vector3(0, transform.position.y + 14, 0),
        Quaternion.identity);



        // c is only stored here; it becomes the target colour of the next colorChange run.
        switch (switchcolor)
        {
            case 10:
                c = new Color32(123, 30, 163, 255);
                break;
            case 9:
                c = new Color32(126, 98, 197, 255);
                break;
            case 8:
                c = new Color32(255, 152, 1, 255);
                break;
            case 7:
                c = new Color32(229, 73, 0, 255);
                break;
            case 6:
                c = new Color32(229, 132, 1, 255);
                break;
            case 5:
                c = new Color32(194, 69, 147, 255);
                break;
            case 4:
                c = new Color32(1, 85, 175, 255);
                break;
            case 3:
                c = new Color32(14, 177, 0, 255);
                break;
            case 2:
                c = new Color32(217, 26, 0, 255);
                break;
            case 1:
                c = new Color32(0, 157, 104, 255);
                break;
            case 0:
                c = new Color32(218, 26, 0, 255);
                break;
           
        }
    }
    void heartspawner()
    {
        Instantiate(heartprefab, new Vector3(UnityEngine.Random.Range(-2.5f, 2.5f), transform.position.y + 15, 0),
        Quaternion.identity);
    }
 
 
    IEnumerator startInitial()
    {
        Debug.Log(true);
        yield return new WaitUntil(() => newmovement.starter == true);
        // Counted from the start of play: backgrounds at 1 s then every 5 s, colour and speed step
        // every 15 s, pool switches at 10, 40 and 130 s.
        InvokeRepeating("spawnbgelements", 1f, spawntime);

        InvokeRepeating("courontineStart", 15f, 15f);
        Invoke("bgtoeasy", 10);
        Invoke("bgtomedium", 40);
        Invoke("bgtohard", 130);
        // The interval is drawn once, so hearts come from 15 s on at one fixed spacing between 60
        // and 90 s.
        InvokeRepeating("heartspawner", 15f, Random.Range(60f, 90f));
    }
    IEnumerator colorChange()
    {

        float t = 0;
        Color bg = GetComponent<Camera>().backgroundColor;
        while (t < 1)
        {

            // Lerps from the colour held when the fade began, so t going from 0 to 1 takes about
            // one second of frames.
            GetComponent<Camera>().backgroundColor = Color.Lerp(bg, c, t);
            t += Time.deltaTime; //Increment the parameter by the amount of time that was taken to render the last frame
            yield return true;
        }
    }

    /// <summary>
    /// Any app pause counts as a loss and goes straight to game over; a resume does nothing.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        if (!pauseStatus) return;
        valuepasser.instance.Save();
        // adint cycles 0, 1, 2, 0 across successive pauses.
        if (valuepasser.instance.adint<2)
        {
            valuepasser.instance.adint = valuepasser.instance.adint + 1;
        }else if (valuepasser.instance.adint == 2)
        {
            valuepasser.instance.adint = 0;
        }
        

        if (valuepasser.instance.vib)
        {
            Handheld.Vibrate();
        }
        
        SceneManager.LoadScene("gameover");


    }

    void courontineStart()
    {

        StartCoroutine("colorChange");
        // Compounds: 2.7 becomes about 2.889 after 15 s and about 3.09 after 30 s.
        speed *= 1.07f;


    }
   void bgtoeasy()
    {
        bg = easy;
    }

    void bgtomedium()
    {
        bg = medium;


    }

    void bgtohard()
    {
        bg = hard;
    }


    
    
   


    
}
