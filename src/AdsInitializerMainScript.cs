/*
 * Sets up ads from three networks when the component starts: an AdMob banner is loaded and shown
 * at the top, a first AdMob interstitial is requested, Chartboost auto-caching is turned on and
 * Unity Ads is initialized. The static show methods use the banner and interstitial fields filled
 * there, so Start must run first.
 */
using UnityEngine;
using ChartboostSDK;
using UnityEngine.Advertisements;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using UnityEngine.UI;

public class AdsInitializerMainScript : MonoBehaviour {

	bool unityTestMode = false;
	private string unityId = "";

	string adUnitIdBanner = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
	static string adUnitIdInterstitial = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
	

	public static BannerView bannerView;
	public static InterstitialAd interstitial;
	AdsInitializerMainScript adsClassInstance;
	
	// Use this for initialization
	
	void Start () {
		adsClassInstance = this;
		// Besides the banner, this also requests the first interstitial that showAdmobInter later
		// uses.
		RequestBanner ();
		Chartboost.setAutoCacheAds(true);
		Chartboost.setMediation (CBMediation.AdMob, "1.0");

		if (Advertisement.isSupported)
		{
			// Initialization runs at most once, even if this component starts again.
			if (!Advertisement.isInitialized) {
				Advertisement.Initialize(unityId, unityTestMode);
			}
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
	private void RequestBanner()
	{
					
		// Create a smart banner at the top of the screen.
		bannerView = new BannerView(adUnitIdBanner, AdSize.SmartBanner, AdPosition.Top);
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();
		
		// Load the banner with the request.
		bannerView.LoadAd(request);
		showAdmobBannerView ();
		requestAdmobInterstitial ();
	}
	
	private static void requestAdmobInterstitial() {
		interstitial = new InterstitialAd(adUnitIdInterstitial);
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
	}
	
	public static void showAdmobInter()
	{
		if (interstitial.IsLoaded()) {
			interstitial.Show();
		} 
		// A fresh interstitial is requested on every call, whether or not one was shown, and it
		// replaces the stored one.
		requestAdmobInterstitial ();
	}
	public static void showAdmobBannerView ()
	{
		
		bannerView.Show ();
	}
	
	public static void showChartBoostInterstitial()
	{
		Chartboost.showInterstitial (CBLocation.Default);
	}
	
	public static void showUnityAds ()
	{
		// If no ad is ready, nothing is shown.
		if (Advertisement.IsReady())
		{
			Advertisement.Show();
		}
	}
	
}
