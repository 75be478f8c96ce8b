/*
 * Sends each button press to one static ad call on AdsInitializerMainScript. Back-to-menu uses a
 * Chartboost interstitial, game-complete uses an AdMob interstitial and game-fail uses Unity Ads.
 */
using UnityEngine;

public class AdCallingTest : MonoBehaviour {

	public bool TestAdMobInter = true;
	public bool TestChartboost = true;
	public bool TestUnityAds = true;
	
	// Use this for initialization
	void Start () {
	
	}

	public void ShowBackToMainMenuAd()
	{
		AdsInitializerMainScript.showChartBoostInterstitial();
	}

	public void ShowGameCompleteAd()
	{
		AdsInitializerMainScript.showAdmobInter();
	}

	public void ShowGameFailAd()
	{
		AdsInitializerMainScript.showUnityAds();
	}

	public void ShowAdmobIntestetial()
	{
		AdsInitializerMainScript.showAdmobInter();
	}

	public void ShowChartboost()
	{
		AdsInitializerMainScript.showChartBoostInterstitial();
	}
	
	public void ShowUnityAds()
	{
		AdsInitializerMainScript.showUnityAds();
	}

	public void ShowBanner()
	{
		AdsInitializerMainScript.showAdmobBannerView();
	}
	
	public void HideBanner()
	{
		AdsInitializerMainScript.bannerView.Hide();
	}

	/// <summary>
	/// The requests go in order: AdMob, then Chartboost, then Unity Ads. Each is sent only if its
	/// flag is set. With the default flags, all three go out back to back.
	/// </summary>
	public void ShowAllAds()
	{
		if(TestAdMobInter)
			AdsInitializerMainScript.showAdmobInter();

		if(TestChartboost)
			AdsInitializerMainScript.showChartBoostInterstitial();

		if(TestUnityAds)
			AdsInitializerMainScript.showUnityAds();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
