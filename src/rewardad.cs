/*
 * Drives a rewarded video ad and the panels around it. ShowRewardedAd plays the ad if one is ready
 * and otherwise slides in the low-ads panel. HandleShowResult grants two hearts only when the ad
 * ran to the end. cancel and cancelrewardads slide their panel off to the left and hide it once
 * the slide finishes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.Advertisements;
public class rewardad : MonoBehaviour
{
    public GameObject adheartPanel;
    public GameObject lowadspanel;
    public GameObject adsrewardedpanel;
    public string zoneId;

    public void ShowRewardedAd()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            Debug.Log("ADDDDDDDDDDS DONE");
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
        else if (!Advertisement.IsReady("rewardedVideo"))
        {
            // Activates the panel first so the 0.5 s slide to x 0 is visible; cancel reverses
            // this.
            lowadspanel.SetActive(true);
            lowadspanel.GetComponent<RectTransform>().DOAnchorPosX(0, 0.5f);
        }
    }
   

    public void cancel()
    {
        // Hides the panel only in OnComplete, so it stays visible for the whole 0.5 s slide to x =
        // -750.
        lowadspanel.GetComponent<RectTransform>().DOAnchorPosX(-750, 0.5f).OnComplete(() =>
        {
            lowadspanel.SetActive(false);
        });
    }


    public void cancelrewardads()
    {
        adsrewardedpanel.GetComponent<RectTransform>().DOAnchorPosX(-750, 0.5f).OnComplete(() =>
        {
            adsrewardedpanel.SetActive(false);
        });
    }
    

    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                
                // Adds 2 and saves at once, e.g. 3 hearts become 5 and persist even if the game
                // closes next.
                valuepasser.instance.heartvalue = valuepasser.instance.heartvalue + 2;
                valuepasser.instance.Save();
                
               
               
                
                adheartPanel.GetComponent<RectTransform>().DOAnchorPosY(1000, 0.19f).SetEase(Ease.OutBounce).OnComplete(() =>
                {
                    adheartPanel.SetActive(false);
                });



                adsrewardedpanel.SetActive(true);
                adsrewardedpanel.GetComponent<RectTransform>().DOAnchorPosX(0, 0.5f);

                break;
            // Skipped or failed ads give no hearts and leave both the heart panel and the reward
            // panel untouched.
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");

                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");

                break;
        }
    }
}
