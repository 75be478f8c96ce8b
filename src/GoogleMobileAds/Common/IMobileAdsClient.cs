#if UNITY_ANDROID || UNITY_IOS

namespace GoogleMobileAds.Common
{
    public interface IMobileAdsClient
    {
        void Initialize(string appId);
    }
}
#endif
