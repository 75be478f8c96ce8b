// Stand-in for Chartboost's cross-platform wrapper (Chartboost, CBLocation, CBMediation) and the
// native bridge that CBAndroid talks to (CBUnitySwitchBoard, ChartboostRequestType): no network;
// the bridge keeps the cached locations and the settings, and says on the output what it shows.
using System.Collections.Generic;
using UnityEngine;
#if UNITY_IOS
using CBPlatform = ChartboostSDK.CBiOS;
#else
using CBPlatform = ChartboostSDK.CBAndroid;
#endif

namespace ChartboostSDK
{
    public class CBLocation
    {
        readonly string location;
        CBLocation(string location) { this.location = location; }
        public override string ToString() { return location; }
        public static readonly CBLocation Default = new CBLocation("Default");
    }

    public class CBMediation
    {
        readonly string mediation;
        CBMediation(string mediation) { this.mediation = mediation; }
        public override string ToString() { return mediation; }
        public static readonly CBMediation AdMob = new CBMediation("AdMob");
    }

    public static class Chartboost
    {
        static CBPlatform platform;

        // Created the first time it is called, with the bridge beside it; it survives scene loads.
        static CBPlatform Platform
        {
            get
            {
                if (!platform)
                {
                    GameObject controller = new GameObject("Chartboost");
                    controller.AddComponent<CBUnitySwitchBoard>();
                    platform = controller.AddComponent<CBPlatform>();
                }
                return platform;
            }
        }

        public static void setAutoCacheAds(bool autoCacheAds) { Platform.SetAutoCacheAds(autoCacheAds); }

        public static void setMediation(CBMediation mediator, string version)
        {
            Debug.Log("Chartboost mediation set to " + mediator + " " + version);
        }

        public static void showInterstitial(CBLocation location) { Platform.ShowInterstitial(location.ToString()); }
    }

    public enum ChartboostRequestType
    {
        CBAndroidCmdCacheInterstitial,
        CBAndroidCmdCacheMoreApps,
        CBAndroidCmdHasInterstitial,
        CBAndroidCmdHasMoreApps,
        CBAndroidCmdShowInterstitial,
        CBAndroidCmdShowMoreApps,
        CBAndroidCmdSetCustomId,
        CBAndroidCmdSetShouldPauseClickForConfirmation,
        CBAndroidCmdSetAutoCacheAds,
        CBAndroidCmdSetShouldRequestInterstitialsInFirstSession,
        CBAndroidCmdSetShouldDisplayLoadingIndicator
    }

    public class CBUnitySwitchBoard : MonoBehaviour
    {
        const string MoreApps = "more apps";
        readonly HashSet<string> cached = new HashSet<string>();
        readonly Dictionary<string, object> settings = new Dictionary<string, object>();

        bool AutoCache
        {
            get { object v; return settings.TryGetValue(ChartboostRequestType.CBAndroidCmdSetAutoCacheAds.ToString(), out v) && (bool)v; }
        }

        // An ad that is shown is used up; with auto-caching on, the next one is cached at once.
        void Show(string location)
        {
            Debug.Log("Chartboost shows " + (location == MoreApps ? MoreApps : "an interstitial at " + location)
                + (cached.Contains(location) ? " from the cache" : " after loading it"));
            if (!AutoCache)
                cached.Remove(location);
            else
                cached.Add(location);
        }

        public void sendByLocationRequest(ChartboostRequestType type, string location)
        {
            if (type == ChartboostRequestType.CBAndroidCmdShowInterstitial)
                Show(location);
            else
                cached.Add(location);
        }

        public void sendRequest(ChartboostRequestType type)
        {
            if (type == ChartboostRequestType.CBAndroidCmdShowMoreApps)
                Show(MoreApps);
            else
                cached.Add(MoreApps);
        }

        public bool sendQueryByLocationRequest(ChartboostRequestType type, string location) { return cached.Contains(location); }

        public bool sendQueryRequest(ChartboostRequestType type) { return cached.Contains(MoreApps); }

        public void sendByStringValueRequest(ChartboostRequestType type, string value) { Set(type.ToString(), value); }

        public void sendByBoolValueRequest(ChartboostRequestType type, bool value) { Set(type.ToString(), value); }

        void Set(string setting, object value)
        {
            settings[setting] = value;
            Debug.Log("Chartboost bridge: " + setting + " = " + value);
        }

        public void cbSetUserLevelIntegerFor(int value, int lt) { Set("UserLevel" + (CBLevelType)lt, value); }
        public void cbSetUserLevelStringFor(string value, int lt) { Set("UserLevel" + (CBLevelType)lt, value); }
        public void cbSetGameLevel(int value) { Set("GameLevel", value); }
        public void cbSetUserId(string value) { Set("UserId", value); }
        public void cbTrackInAppPurchaseAmountCurrency(int amount, string currency) { Set("InAppPurchase", amount + " " + currency); }

        public void cbTrackInAppPurchaseAmountCurrencyPurchaseIdPurchaseType(int amount, string currency, string purchaseId, string purchaseType)
        {
            Set("InAppPurchase", amount + " " + currency + " " + purchaseId + " " + purchaseType);
        }

        public void cbTrackEvent(string type, string eventString) { Set("Event " + type, eventString); }

        public void cbTrackEventStringFor(string type, string eventString, string parameterName, string valueString)
        {
            Set("Event " + type, eventString + " " + parameterName + "=" + valueString);
        }

        public void cbTrackEventIntegerFor(string type, string eventString, string parameterName, int valueInt)
        {
            Set("Event " + type, eventString + " " + parameterName + "=" + valueInt);
        }
    }
}
