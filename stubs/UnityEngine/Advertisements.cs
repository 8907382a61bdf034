// Stand-in for the Unity Ads service, not the service: no network and no ad. A placement is ready
// once the service is initialized, and Show hands its result to the callback.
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
        public static bool isInitialized { get; private set; }

        public static bool IsReady(string placementId) => isInitialized;

        public static void Show(string placementId, ShowOptions showOptions) =>
            showOptions.resultCallback?.Invoke(ShowResult.Failed);
    }
}
