// Stands in for Unity Ads (UnityEngine.Advertisements): every placement is ready and every ad is watched to the end.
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
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool IsReady(string placementId) => true;

        public static void Show(string placementId, ShowOptions options)
        {
            Debug.Log("Unity Ads: show " + placementId);
            options.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
