/*
 * Drives the game-over screen. It reports the score to Google Play Games, shows the score and best
 * with a prize badge for a new best, and animates the restart panel and buttons. The player can
 * restart, go home, share, open external pages, or spend hearts to revive. Revive and restart both
 * use valuepasser to carry hearts, the heart cost and the revive flag into the reloaded level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class gameovercanvas : MonoBehaviour
{

    public GameObject restartGroup;
    public GameObject restartOutline;
    public GameObject share;
    public GameObject home;
    public GameObject heartminus;
    public GameObject totalheartSubtraction;
    public GameObject prize;
    public GameObject besttext;
    public string level;
    public Text score;
    public Text BestScore;
    public Text totalHeartText;
    public Text heartMinusText;
    public int totalHeartNumb;
    AsyncOperation starter;

    void Awake()
    {
        if (PlayGamesPlatform.Instance.localUser.authenticated)
        {
            // The score is submitted only when a user is already signed in; the callback just logs
            // whether the submit succeeded.
            PlayGamesPlatform.Instance.ReportScore(newmovement.scorer, "YOUR_LEADERBOARD_ID", (bool success) =>
            {

                Debug.Log("leaderboard_stars_collected" + success);
            });
        }
    }

    void Start()
    {
        totalHeartNumb = valuepasser.instance.heartvalue;
        totalHeartText.text = totalHeartNumb.ToString();
        totalheartSubtraction.GetComponent<Text>().text = "-" + valuepasser.instance.heartrequirednumb;
        totalheartSubtraction.SetActive(false);
        restartGroup.transform.GetComponent<RectTransform>().DOAnchorPosX(0, 0.7f).SetEase(Ease.OutBack);
        restartOutline.transform.DOScale(new Vector3(1.1f, 1.1f, 1f), 1f).SetLoops(-1, LoopType.Yoyo);
        share.transform.DOScale(new Vector3(1.05f, 1.05f, 1f), 0.2f).SetLoops(-1, LoopType.Yoyo);

        // A score equal to the stored best also counts as a best, because circlemove writes
        // HighScore as soon as currentScore reaches it.
        if (valuepasser.instance.currentScore >= valuepasser.instance.HighScore)
        {
            prize.SetActive(true);
            BestScore.text = valuepasser.instance.currentScore.ToString();
        }
        else
        {
            BestScore.text = valuepasser.instance.HighScore.ToString();
        }
        score.text = valuepasser.instance.currentScore.ToString();

        // The revive button is usable only when the player holds at least the current cost; with
        // SetRelative, the pulse adds 0.075 to the button's scale and swings back.
        if (totalHeartNumb < valuepasser.instance.heartrequirednumb)
        {
            heartminus.GetComponent<Button>().interactable = false;
        }
        else
        {
            heartminus.GetComponent<Button>().interactable = true;
            heartminus.transform.DOScale(new Vector3(0.075f, 0.075f, 1f), 0.2f).SetLoops(-1, LoopType.Yoyo).SetRelative(); ;
        }
    }

    void Update()
    {

    }

    public void shareclick()
    {
        Debug.Log("hit");
        // Builds an Android ACTION_SEND intent with a plain-text subject and a store link, and
        // starts it from Unity's current activity so the system offers apps to send it.
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), "Check out this game!");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), "https://play.google.com/store/apps/details?id=com.zalranor.fingersdodge  Can you beat my score ?");
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("startActivity", intentObject);
    }
    public void ratepage()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.zalranor.fingersdodge");
    }


    public void restartGame()
    {
        // A fresh restart resets the revive cost to 3 hearts.
        valuepasser.instance.heartrequirednumb = 3;
        StartCoroutine("startScene");
    }

    IEnumerator startScene()
    {
        restartGroup.transform.GetComponent<RectTransform>().DOAnchorPosX(580f, 0.5f).SetEase(Ease.InBack);
        AsyncOperation levelasync = SceneManager.LoadSceneAsync(level);
        // The scene loads in the background but activates only once the panel has slid past x 570,
        // near its 580 target, so the exit slide is seen.
        levelasync.allowSceneActivation = false;

        yield return new WaitUntil(() => restartGroup.GetComponent<RectTransform>().anchoredPosition.x >= 570);

        levelasync.allowSceneActivation = true;
    }

    public void fbpage()
    {
        Application.OpenURL("https://www.facebook.com/Zalranors.thegame/");
    }
    public void homeScene()
    {
        StartCoroutine("homego");
    }

    IEnumerator homego()
    {
        home.GetComponent<RectTransform>().DOPunchRotation(new Vector3(0, 0, 90), 0.16f, 10, 1);
        home.transform.DOPunchScale(new Vector3(1.01f, 1.01f, 1f), 0.2f, 10, 1);
        // Waits for the 0.16 s punch rotation to finish before switching scenes.
        yield return new WaitForSeconds(0.16f);
        SceneManager.LoadScene("home");
    }

    public void heartMinus()
    {
        // Disabling the button first means one game-over screen spends hearts at most once.
        heartminus.GetComponent<Button>().interactable = false;
        valuepasser.instance.heartvalue = valuepasser.instance.heartvalue - valuepasser.instance.heartrequirednumb;
        totalHeartNumb = valuepasser.instance.heartvalue;
        totalHeartText.text = totalHeartNumb.ToString();
        totalheartSubtraction.SetActive(true);
        totalheartSubtraction.GetComponent<RectTransform>().DOAnchorPosY(50, 1f).SetRelative();
        totalheartSubtraction.GetComponent<Text>().DOFade(0, 0.8f).OnComplete(() =>
        {
            // Each revive doubles the next cost, for example 3, 6, 12; restartGame sets it back to
            // 3.
            valuepasser.instance.heartrequirednumb = valuepasser.instance.heartrequirednumb * 2;
            SceneManager.LoadScene("lvl1");
        });
        valuepasser.instance.Save();
        // This is set immediately, before the fade callback loads lvl1, so circlemove.Start in
        // that scene keeps the carried score instead of resetting it.
        valuepasser.instance.reviveGame = true;
    }
}
