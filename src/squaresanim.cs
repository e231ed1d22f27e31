/*
 * Pulses the sprite between its starting scale and colour and a larger, more opaque target. t
 * grows at twice real time, so PingPong(t, 1) rises from 0 to 1 in 0.5 s and falls back in 0.5 s.
 * The target is 1.1, 1.3 and 1.2 times the scale, with alpha at 1.7 times the start, e.g. 0.5 to
 * 0.85.
 */
using UnityEngine;

public class squaresanim : MonoBehaviour
{
    private Vector3 tempscale, startscale;
    private Color startcolor;
    private Color tempcolor;
    private float t;
   
    // Start is called before the first frame update
    void Start()
    {
        startscale = transform.localScale;
        startcolor = transform.GetComponent<SpriteRenderer>().color;
        tempcolor = startcolor;
        tempcolor.a = 1.7f*startcolor.a;
        
        tempscale = new Vector3(startscale.x * 1.1f, startscale.y * 1.3f , startscale.z * 1.2f);

       
        

    }

    // Update is called once per frame
    void Update()
    {
        t += Time.deltaTime *2;
        transform.localScale = Vector3.Lerp(startscale, tempscale, Mathf.PingPong(t,1));
        transform.GetComponent<SpriteRenderer>().color = Color.Lerp(startcolor, tempcolor, Mathf.PingPong(t, 1));
    }
}
