// Stand-in for the engine's ad service (UnityEngine.Advertisements). No ad can be served here: an
// ad is ready unless a test says there is none, and showing one prints its placement.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        /// <summary>Set by a test: the service has no ad to show.</summary>
        public static bool noAd;

        public static bool IsReady(string placementId) => !noAd;

        public static void Show() { Console.WriteLine("ad shown"); }

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("ad shown: " + placementId);
            options.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
