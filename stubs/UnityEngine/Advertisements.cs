// Stand-in for the Unity Ads service, not the service: no network and no ad. A placement is ready
// once the service is initialized; in test mode Show plays the test ad to its end, and without it
// (no network here) the ad fails.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        static bool testMode;

        public static bool isInitialized { get; private set; }

        public static void Initialize(string gameId, bool testMode)
        {
            isInitialized = true;
            Advertisement.testMode = testMode;
        }

        public static bool IsReady(string placementId) => isInitialized;

        public static void Show(string placementId, ShowOptions showOptions) =>
            showOptions.resultCallback?.Invoke(testMode ? ShowResult.Finished : ShowResult.Failed);
    }
}
