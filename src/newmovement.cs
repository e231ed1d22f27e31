/*
 * Moves the player object to follow the first touch, and ends the run when the finger lifts or the
 * object hits something tagged enemy. Start restores the score from valuepasser.instance when a
 * revive is pending and zeroes it otherwise. OnTriggerEnter2D then raises the score on each score
 * trigger and adds hearts on heart triggers and every 250 points. Both end-of-run paths save
 * through valuepasser, stop spawning through spawningobjects' static fields, fade the music and
 * destroy this object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using DG.Tweening;
using GooglePlayGames;

public class newmovement : MonoBehaviour
{

    /// <summary>
    /// Scales the per-frame lerp fraction in Update; at the default of 0, a moved touch does not
    /// shift the object, and only Began and Stationary snaps do.
    /// </summary>
    public float speed=0f;
    public static float vel;
    private Vector3 target;
    public AudioSource hit;
    public AudioSource bgf;
    public AudioSource heartsfx;
    public AudioSource clap;
    public GameObject prefab;
    public GameObject heartmilestonePrefab;
    public Text heartmilestonetext;
    public ParticleSystem bursts;
    public GameObject scaler;
	private Vector3 scalerend;
	private float t;
    public Text scores;
    /// <summary>
    /// Run score; on revive it resumes from valuepasser.instance.currentScore instead of 0.
    /// </summary>
    public static int scorer;
    /// <summary>
    /// Counts score triggers since this Start only, even after a revive, so achievement thresholds
    /// are measured within one life.
    /// </summary>
    public static int nilscorestart;
    public GameObject heart;
    private Vector3 kos;
	/// <summary>
	/// Set true on a touch down or hold, and false when the run ends.
	/// </summary>
	public static bool starter=false;
    public GameObject destroyCircle;
    public Text hearttext;
    /// <summary>
    /// Hearts gained in this life for the on-screen counter; valuepasser.instance.heartvalue
    /// receives the same increments.
    /// </summary>
    int heartnumb=0;

	
    void Start()
    {
        nilscorestart=0;

       starter=false;

		// Pulses the heart icon toward 1.2 scale; a loop count of -1 with Yoyo repeats back and
		// forth without end.
		heart.transform.DOScale (new Vector3 (1.2f, 1.2f, 0f), 0.3f).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.OutBack);
		scalerend = new Vector3 (Screen.width, Screen.height, 0);
        // Consumes the revive flag here so a later Start begins from zero again.
        if(valuepasser.instance.reviveGame==true)
        {
            scorer=valuepasser.instance.currentScore;
            scores.text=scorer.ToString();
            valuepasser.instance.reviveGame=false;
        }
        else{
            scorer=0;
            valuepasser.instance.currentScore=0;
        }
    }

    void Update()
    {
      
		// Lerp fraction for this frame; Vector3.Lerp clamps it to 1, so speed 10 at 0.016 s moves
		// 0.16 of the remaining distance.
		float step = speed * Time.deltaTime;
		t += Time.deltaTime / 3.0f;

        // Only the first touch steers; extra fingers are ignored.
        if (Input.touchCount > 0)
        {
			
            Touch touch = Input.GetTouch(0);

			Vector3 touchPosition = Camera.main.ScreenToWorldPoint(touch.position);

			// ScreenToWorldPoint keeps the camera's depth, so z is flattened to keep the object in
			// the 2D plane.
			touchPosition.z = 0;

			target = new Vector2(touchPosition.x, touchPosition.y);
		// Began and Stationary snap straight to the finger, while Moved eases toward it below.
		if (touch.phase == TouchPhase.Began || touch.phase==TouchPhase.Stationary) 
		{
            starter=true;
            transform.position=target;
		}


            if (touch.phase ==TouchPhase.Moved)
            {
				
				transform.position=Vector3.Lerp (transform.position, target, step);
            }
            // Lifting the finger ends the run the same way an enemy hit does in OnTriggerEnter2D.
            if (touch.phase == TouchPhase.Ended)
            {
                Camera.main.DOShakePosition (.3f, .3f, 15, 90, true);
                bursts.Play ();
				// Children are detached before Destroy so they are not destroyed along with this
				// object.
				transform.gameObject.transform.DetachChildren ();
                valuepasser.instance.Save();
                // Zeroes the camera's Rigidbody2D velocity so it stops moving once the run ends.
                Camera.main.GetComponent<Rigidbody2D>().velocity=new Vector2(0,0);
                Destroy(gameObject);
                Debug.Log("hit");
                // adint steps 0, 1, 2 and then wraps to 0, counting ended runs in a cycle of
                // three.
                if(valuepasser.instance.adint<2)
                {
                    valuepasser.instance.adint=valuepasser.instance.adint+1;
                }
                else if(valuepasser.instance.adint==2)
                {
                    valuepasser.instance.adint=0;
                }
                // Zeroing speed and raising cancelinvoke on spawningobjects' statics halts
                // spawning without needing a reference to that object.
                spawningobjects.speed=0;
                spawningobjects.cancelinvoke=true;
                // This runs only once here, so the music fades out over a second as a tween.
                bgf.DOFade (0.0f, 1f);
                if (valuepasser.instance.vib)
                {

                    Handheld.Vibrate();
                }

                if (valuepasser.instance.sound)
                {
                    hit.Play();
                }

                starter = false;

            }
        }
    }


    void OnTriggerEnter2D(Collider2D other)
    {

        // Same end-of-run sequence as a touch release.
        if (other.gameObject.tag == "enemy")
        {
            Camera.main.DOShakePosition (.3f, .3f, 15, 90, true);
            bursts.Play ();
            transform.gameObject.transform.DetachChildren ();
            valuepasser.instance.Save();
            Camera.main.GetComponent<Rigidbody2D>().velocity=new Vector2(0,0);
            Destroy(gameObject);
            if(valuepasser.instance.adint<2)
            {
                valuepasser.instance.adint=valuepasser.instance.adint+1;
            }
            else if(valuepasser.instance.adint==2)
            {
                valuepasser.instance.adint=0;
            }
            spawningobjects.speed=0;
            spawningobjects.cancelinvoke=true;
            bgf.DOFade (0.0f, 1f);
            if (valuepasser.instance.vib)
            {

                Handheld.Vibrate();
            }

            if (valuepasser.instance.sound)
            {
                hit.Play();
            }

            starter = false;

        }
		if (other.gameObject.tag == "score") 
		{

			scorer = scorer + 1;
            nilscorestart=nilscorestart+1;
            // Achievements fire on exact counts, so each is reported at most once per life and
            // only when signed in; for example, the tenth score trigger after Start reports the
            // first one.
            switch (nilscorestart) {
            case 10:
               if (Social.localUser.authenticated) {
                   PlayGamesPlatform.Instance.ReportProgress ("ACHIEVEMENT_JUNIOR_ID", 100.0, (bool success) => {
                       Debug.Log ("junior sucess " + success); 
                   });

               }
                   break;
            case 100:
                if (Social.localUser.authenticated) {
                    PlayGamesPlatform.Instance.ReportProgress ("ACHIEVEMENT_QUICK_LEARNER_ID", 100.0, (bool success) => {
                        Debug.Log ("quick_learner "+success); });
                    
                }
                break;
            case 500:
                if (Social.localUser.authenticated) {
                    PlayGamesPlatform.Instance.ReportProgress ("ACHIEVEMENT_THE_500_CLUB_ID", 100.0, (bool success) => {
                        Debug.Log ("the_500_club "+success);
                    });

                }
                break;
            case 1500:
                if (Social.localUser.authenticated) {
                    PlayGamesPlatform.Instance.ReportProgress ("ACHIEVEMENT_FINGER_ILLUSIONIST_ID", 100.0, (bool success) => {
                        Debug.Log ("finger_illusionist"+success);
                    });

                }
                break;
            case 2500:
                if (Social.localUser.authenticated) {
                    PlayGamesPlatform.Instance.ReportProgress ("ACHIEVEMENT_HERCULES_ID", 100.0, (bool success) => {
                        Debug.Log ("hercules"+success);
                    });

                }
                break;
            }

            scores.text=scorer.ToString();
            // Pop effect: scale up to 1.1 while a second tween, delayed 0.1 s, returns it to 1.
            scores.transform.DOScale(new Vector3(1.10f,1.10f,1.10f),0.2f);
            scores.transform.DOScale(new Vector3(1f,1f,1f),0.1f).SetDelay(0.1f);


            // Every 250 points awards scorer / 250 hearts, so 250 gives 1, 500 gives 2 and 750
            // gives 3.
            if (scorer % 250 == 0)
            {
                heartmilestonePrefab.SetActive (true);
                int bonushearts = scorer / 250;
                Debug.Log ("the i"+bonushearts);
                heartmilestonetext.text =bonushearts.ToString();
                if (valuepasser.instance.sound)
                {
                    clap.Play();
                }
                // The badge pops in, holds for 0.5 s, then flies toward the heart counter; hearts
                // are added only when that flight completes.
                Sequence seq = DOTween.Sequence ();
                seq.Append (heartmilestonePrefab.transform.DOScale (new Vector3 (1f, 1f, 1f), 0.3f).SetEase(Ease.OutBack));
                seq.AppendInterval (.5f);
                seq.Append (heartmilestonePrefab.GetComponent<RectTransform>().DOAnchorPos(new Vector3(280f,600f,0f),0.5f).SetEase(Ease.InCubic).OnComplete(() =>
                    {
                        heart.transform.DOPunchScale(new Vector3(0.25f,0.25f,0.25f),0.2f,10,1f);
                        heart.GetComponent<ParticleSystem>().Play();
                        heartnumb=heartnumb+bonushearts;
                        hearttext.text=heartnumb.ToString();
                        valuepasser.instance.heartvalue=valuepasser.instance.heartvalue+bonushearts;
                        heartmilestonePrefab.SetActive(false);
                        // Snaps the badge back to the anchor origin with a zero-length tween so
                        // the next milestone starts from there.
                        heartmilestonePrefab.GetComponent<RectTransform>().DOAnchorPos(new Vector3(0f,0f,0f),0.0f);
                    }));
            }
		      valuepasser.instance.reviveGame=false;
            if(valuepasser.instance.reviveGame==false)
            {
                
                valuepasser.instance.currentScore=scorer;
            }
            // Uses >= so a tie also rewrites and saves HighScore.
            if (valuepasser.instance.currentScore >= valuepasser.instance.HighScore)
            {
                valuepasser.instance.HighScore = scorer;
                valuepasser.instance.Save();
            }

		}

        if (other.gameObject.tag == "heart") 
        {
           if (valuepasser.instance.sound)
                {
                    heartsfx.Play();
                }
            // The collected heart is destroyed so it cannot trigger another pickup.
            Destroy(other.gameObject);


            heartnumb=heartnumb+1;
            hearttext.text = heartnumb.ToString();
            valuepasser.instance.heartvalue = valuepasser.instance.heartvalue + 1;

        }

    }
}
