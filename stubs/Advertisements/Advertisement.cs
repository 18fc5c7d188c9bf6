// Stand-in for Unity Ads (not the real service): no ad is shown. Each call is printed, placements
// are ready once the service is initialized, and a shown ad is reported as watched to the end.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool initialized;

        public static bool isSupported => true;

        public static void Initialize(string gameId, bool testMode)
        {
            Console.WriteLine("ads: initialize " + gameId);
            initialized = true;
        }

        public static bool IsReady(string placementId) => initialized;

        public static void Show(string placementId, ShowOptions options = null)
        {
            Console.WriteLine("ads: show " + placementId);
            options?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }

    public class ShowOptions
    {
        public bool pause;
        public Action<ShowResult> resultCallback;
    }

    public enum ShowResult { Failed, Skipped, Finished }
}
