// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad network is reached. A video is always
// ready; showing one prints "ad: video placement" and reports it as watched to the end. Not the
// SDK's code; written from what MenuManager calls.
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
        public static bool IsReady(string placementId) => true;

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Console.WriteLine("ad: video " + placementId);
            showOptions?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
