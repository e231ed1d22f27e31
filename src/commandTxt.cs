/*
 * Runs the opening tutorial. Start builds an endlessly repeating DOTween sequence: a hand sprite
 * carries a demo ball along a zigzag path, fades, drops the ball back at the start and reappears.
 * OnEnable loops a rising, fading hint label whose text rotates through three messages. Once the
 * static newmovement.starter flag turns true, Update destroys the hand, ball, path image, tap
 * marker and this object.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class commandTxt : MonoBehaviour
{
    public GameObject handsMover;
    public GameObject tapped;
    public GameObject handsPathImg;
    public GameObject testBall;
    Vector3[] handsPath;

    void Start()
    {
        // These local-space waypoints alternate left and right while rising from -2.55 to -0.3,
        // and are traced as a CatmullRom curve.
        handsPath = new Vector3[6];
        handsPath[0] = new Vector3(0,-2.55f, 10);
	    handsPath[1] = new Vector3(-1.04f,-2.3f, 10);
        handsPath[2] = new Vector3(1f,-1.91f, 10);
        handsPath[3] = new Vector3(-1f,-1.23f, 10);
        handsPath[4] = new Vector3(1f,-0.77f, 10);
        handsPath[5] = new Vector3(0,-0.3f, 10);

        Sequence sequence = DOTween.Sequence();

        // When the hand reaches the start, the tap marker shows and the demo ball is parented to
        // the hand so it rides along the path.
        sequence.Append(handsMover.transform.DOMove(new Vector3(0,-2.55f, 0), 1f, false)
            .OnComplete(()=>{tapped.SetActive(true); testBall.transform.SetParent(handsMover.transform);}));
        sequence.AppendInterval(0.2f);
	    sequence.Append(handsMover.transform.DOLocalPath(handsPath, 4f, PathType.CatmullRom, PathMode.Full3D, 10 , null).SetLoops(-1));
        // After the fade, the ball is hidden, unparented and snapped back near the start point,
        // ready for the next loop.
        sequence.Append(handsMover.transform.GetChild(0).GetComponent<SpriteRenderer>().DOFade(0f, 0.2f).OnComplete(()=> {
                                                          tapped.SetActive(false);
                                                          testBall.SetActive(false);
                                                          testBall.transform.parent = null;
                                                          testBall.transform.DOMove(new Vector3(-0.04f, -2.61f, 0), 0.1f, false);}));
        sequence.AppendInterval(0.2f);
        sequence.Append(handsMover.transform.DOMove(new Vector3(0,-3.62f, 10), 0.1f, false)
            .OnComplete( ()=> {testBall.SetActive(true);}));
        sequence.Append(handsMover.transform.GetChild(0).GetComponent<SpriteRenderer>().DOFade(1f, 0.2f));
        sequence.SetLoops(-1);
	    
    }

    void OnEnable()
    {
        Sequence sequence = DOTween.Sequence();

        sequence.Append(transform.GetComponent<RectTransform>().DOAnchorPosY(175f, 0.1f,false));
        sequence.AppendInterval(0.5f);
        sequence.Append(transform.GetComponent<RectTransform>().DOAnchorPosY(75f, 0.1f,false).SetRelative(true));
        sequence.Join(transform.GetComponent<Text>().DOFade(0, 0.15f));
        // At 2 s into each loop, the label advances one message in a three-step cycle; any other
        // text is left unchanged.
        sequence.InsertCallback(2,()=> { if(transform.GetComponent<Text>().text == "Tap & hold to move!")
                                            {
                                                transform.GetComponent<Text>().text = "Don't Let Go!";
                                            }
                                        else if(transform.GetComponent<Text>().text == "Don't Let Go!")
                                            {
                                                transform.GetComponent<Text>().text = "Don't Touch Black Lines";
                                            }
                                        else if(transform.GetComponent<Text>().text == "Don't Touch Black Lines")
                                            {
                                                transform.GetComponent<Text>().text = "Tap & hold to move!";
                                            }});
        sequence.SetLoops(-1);
    }

    void Update()
    {
        if (newmovement.starter == true)
        {
            Destroy(testBall.gameObject);
            Destroy(handsMover.gameObject);
            Destroy(handsPathImg.gameObject);
            Destroy(tapped.gameObject);
            Destroy(this.gameObject);
        }
    }
}
