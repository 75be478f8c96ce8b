// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): no network; it keeps the
// initialised and ready state and says on the output what it shows.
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
        public static bool isSupported { get { return true; } }
        public static bool isInitialized { get; private set; }

        public static void Initialize(string appId, bool testMode)
        {
            isInitialized = true;
            Debug.Log("Unity Ads initialised" + (testMode ? " in test mode" : ""));
        }

        /// <summary>An initialised SDK has an ad ready in every zone; null is the default zone.</summary>
        public static bool IsReady(string zoneId = null)
        {
            return isInitialized;
        }

        /// <summary>The stand-in's video always plays to the end.</summary>
        public static void Show(string zoneId = null, ShowOptions options = null)
        {
            if (!IsReady(zoneId))
                return;
            Debug.Log("Unity Ads shows a video" + (zoneId == null ? "" : " in zone " + zoneId));
            if (options != null && options.resultCallback != null)
                options.resultCallback(ShowResult.Finished);
        }
    }
}
