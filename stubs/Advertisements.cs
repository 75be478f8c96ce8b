// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): no network; it keeps the
// initialised and ready state and says on the output what it shows.
namespace UnityEngine.Advertisements
{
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

        public static void Show(string zoneId = null)
        {
            if (IsReady(zoneId))
                Debug.Log("Unity Ads shows a video" + (zoneId == null ? "" : " in zone " + zoneId));
        }
    }
}
