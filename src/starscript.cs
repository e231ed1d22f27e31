/*
 * Makes a collectable that pulses its scale forever and tags itself "score". When a "ball"
 * collider enters its trigger, it tests newmovement.nilscorestart against several multiples and,
 * for a signed-in user, bumps each matching Play Games achievement by one step. It then destroys
 * itself and plays the shared pickup sound if sound is enabled.
 */
using UnityEngine;
using DG.Tweening;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
public class starscript : MonoBehaviour
{
    private float t;
    public AudioSource pickup;
    
    
        
    // Start is called before the first frame update
    void Start()
    {
        transform.tag = "score";
        transform.DOScale(new Vector3(0.05f, 0.05f, 0.05f), 0.5f).SetRelative().SetLoops(-1, LoopType.Yoyo);
        // Looks up the scene object named pickup, so that object must exist when this spawns; the
        // sound lives there and so outlasts this object.
        pickup = GameObject.Find("pickup").GetComponent<AudioSource>();
       
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
       
        

        if (other.transform.tag == "ball")
        {
            // The checks are independent, so one score can match several: 100 increments the 10,
            // 50 and 100 achievements, and 150 increments the 10, 50 and 75 ones.
            if (newmovement.nilscorestart > 0 && newmovement.nilscorestart%10==0 && Social.localUser.authenticated)
            {
                PlayGamesPlatform.Instance.IncrementAchievement(
                    "ACHIEVEMENT_ID_HOOKED", 1, (bool success) =>
                    {

                        Debug.Log("achievement_hooked" + success);
                    });
            }
            if (newmovement.nilscorestart > 0 && newmovement.nilscorestart % 50 == 0 && Social.localUser.authenticated)
            {
                PlayGamesPlatform.Instance.IncrementAchievement(
                    "ACHIEVEMENT_ID_SEMIPRO_PLAYER", 1, (bool success) =>
                    {

                        Debug.Log("achievement_semipro_player" + success);
                    });
            }
            if (newmovement.nilscorestart > 0 && newmovement.nilscorestart % 75 == 0 && Social.localUser.authenticated)
            {
                PlayGamesPlatform.Instance.IncrementAchievement(
                    "ACHIEVEMENT_ID_PRO_PLAYER", 1, (bool success) =>
                    {

                        Debug.Log("achievement_pro_player" + success);
                    });
            }
            if (newmovement.nilscorestart > 0 && newmovement.nilscorestart % 100 == 0 && Social.localUser.authenticated)
            {
                PlayGamesPlatform.Instance.IncrementAchievement(
                    "ACHIEVEMENT_ID_ADDICTED", 1, (bool success) =>
                    {

                        Debug.Log("achievement_addicted" + success);
                    });
            }

            // Destroy takes effect at the end of the frame, so the sound check below still runs.
            Destroy(gameObject);
            if (valuepasser.instance.sound)
            {
                pickup.Play();
            }
            


        }

    }


}
