// Stand-in for the games service (GooglePlayGames): sign-in, leaderboards and achievements. Nothing
// reaches a server: it keeps what is reported in memory for this run and prints what it is asked.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public Builder EnableSavedGames() => this;
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static PlayGamesPlatform Instance { get; private set; } = new PlayGamesPlatform();
        public static bool DebugLogEnabled { get; set; }
        readonly LocalUser user = new LocalUser();
        readonly Dictionary<string, long> scores = new Dictionary<string, long>();
        readonly Dictionary<string, double> progress = new Dictionary<string, double>();

        public ILocalUser localUser => user;

        internal static void Reset()
        {
            Instance = new PlayGamesPlatform();
            Social.localUser = new LocalUser();
        }

        public static void InitializeInstance(PlayGamesClientConfiguration configuration) { }

        public static PlayGamesPlatform Activate()
        {
            Social.localUser = Instance.user;
            return Instance;
        }

        /// <summary>A silent sign-in fails until an interactive one has succeeded in this run.</summary>
        public void Authenticate(Action<bool> callback, bool silent)
        {
            if (!silent) user.authenticated = true;
            Console.WriteLine("games: " + (silent ? "silent " : "") + "sign-in " + (user.authenticated ? "succeeded" : "failed"));
            callback(user.authenticated);
        }

        public void ShowLeaderboardUI()
        {
            Console.WriteLine("games: leaderboards");
            foreach (var board in scores) Console.WriteLine("games:   " + board.Key + " " + board.Value);
        }

        public void ShowAchievementsUI()
        {
            Console.WriteLine("games: achievements");
            foreach (var achievement in progress) Console.WriteLine("games:   " + achievement.Key + " " + achievement.Value);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            Console.WriteLine("games: score " + score + " to " + board);
            if (user.authenticated && (!scores.TryGetValue(board, out var best) || score > best)) scores[board] = score;
            callback(user.authenticated);
        }

        public void ReportProgress(string achievementID, double progressDone, Action<bool> callback)
        {
            Console.WriteLine("games: progress " + progressDone + " on " + achievementID);
            if (user.authenticated) progress[achievementID] = Math.Max(progressDone, progress.GetValueOrDefault(achievementID));
            callback(user.authenticated);
        }

        public void IncrementAchievement(string achievementID, int steps, Action<bool> callback)
        {
            Console.WriteLine("games: step " + steps + " on " + achievementID);
            if (user.authenticated) progress[achievementID] = progress.GetValueOrDefault(achievementID) + steps;
            callback(user.authenticated);
        }
    }
}
