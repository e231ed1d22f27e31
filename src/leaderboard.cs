/*
 * Signs the player in to Google Play Games and opens its leaderboard and achievement screens on
 * request.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

public class leaderboard : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // Enables saved games, then initializes and activates the platform before the first
        // sign-in; Activate makes it Unity's active Social platform.
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().EnableSavedGames().Build();

        PlayGamesPlatform.DebugLogEnabled = true;
        // Activate the Google Play Games platform
        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.Activate();
        // The true argument requests a silent sign-in at launch, and its callback only logs the
        // outcome.
        PlayGamesPlatform.Instance.Authenticate(SignInCallback, true);
    }

    public void SignInCallback(bool success)
    {
        if (success)
        {

            Debug.Log("(Lollygagger) Signed in!");
        }
        else
        {
            Debug.Log("(Lollygagger) Sign-in failed...");
        }
    }
    public void SignInlead(bool success)
    {
        if (success)
        {
            PlayGamesPlatform.Instance.ShowLeaderboardUI();
        }
    }

    public void SignInachievement(bool success)
    {
        if (success)
        {
            PlayGamesPlatform.Instance.ShowAchievementsUI();
        }
    }

    public void ShowAchievements()
    {
        // If the player is not signed in, an interactive sign-in runs first and SignInachievement
        // opens the screen only on success; a failed sign-in shows nothing.
        if (!PlayGamesPlatform.Instance.localUser.authenticated)
        {
            PlayGamesPlatform.Instance.Authenticate(SignInachievement,false);
        }
        else if (PlayGamesPlatform.Instance.localUser.authenticated)
        {
            PlayGamesPlatform.Instance.ShowAchievementsUI();
        }
    }

    public void ShowLeaderboards()
    {
        // Follows the same pattern as ShowAchievements, with SignInlead opening the leaderboard
        // screen after a successful sign-in.
        if (!PlayGamesPlatform.Instance.localUser.authenticated)
        {
            PlayGamesPlatform.Instance.Authenticate(SignInlead,false);
        }
        else if (PlayGamesPlatform.Instance.localUser.authenticated)
        {
            PlayGamesPlatform.Instance.ShowLeaderboardUI();
        }
        
    }
}
