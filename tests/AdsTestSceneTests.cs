/*
 * Plays the game from its start through scripts of text commands and checks what the ads test
 * scene logs. All tests but the last reach the scene the same way, and InAdsTestScene drops the
 * replies to those setup commands, so index 0 belongs to the first command the test gives. The
 * Chartboost test keeps the whole output, setup included, so its count covers every scene the run
 * passes through. The MarkerGroup test builds its objects directly, with no command script.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AdsTestSceneTests
{
    /// <summary>
    /// The 1.3 s wait takes the splash to the main menu, and the last 0.1 s wait lets the loading
    /// screen open the ads test scene.
    /// </summary>
    static readonly string[] ToAdsTestScene = { "wait 1.3", "send MainMenu LoadAdsTestSceneWithLoadingScreen", "wait 0.1" };

    static string[] InAdsTestScene(params string[] commands)
    {
        return Play.Replies(Play.Run(ToAdsTestScene.Concat(commands).ToArray())).Skip(ToAdsTestScene.Length).ToArray();
    }

    [Fact]
    public void EachGameEventAndNetworkButtonShowsItsAd()
    {
        string[] replies = InAdsTestScene("send AdsTest ShowBackToMainMenuAd", "send AdsTest ShowGameCompleteAd", "send AdsTest ShowGameFailAd",
            "send AdsTest ShowAdmobIntestetial", "send AdsTest ShowChartboost", "send AdsTest ShowUnityAds", "send AdsTest ShowBanner", "send AdsTest ShowAllAds");
        Assert.Contains("Chartboost shows an interstitial at Default", replies[0]);
        Assert.Contains("AdMob interstitial shown", replies[1]);
        Assert.Contains("Unity Ads shows a video", replies[2]);
        Assert.Contains("AdMob interstitial shown", replies[3]);
        Assert.Contains("Chartboost shows an interstitial at Default", replies[4]);
        Assert.Contains("Unity Ads shows a video", replies[5]);
        Assert.Contains("AdMob banner shown at Top", replies[6]);
        string all = replies[7];
        // ShowAllAds logs all three networks in one reply, in the order AdMob, Chartboost, Unity
        // Ads; the reply itself is the failure message.
        Assert.True(all.IndexOf("AdMob interstitial shown") < all.IndexOf("Chartboost shows") && all.IndexOf("Chartboost shows") < all.IndexOf("Unity Ads shows"), all);
    }

    [Fact]
    public void HideBannerHidesTheAdMobBanner()
    {
        Assert.Contains("AdMob banner hidden", InAdsTestScene("send AdsTest HideBanner")[0]);
    }

    [Fact]
    public void RewardedButtonShowsAnAdAndAddsItsCoinsToTheTotal()
    {
        string[] replies = InAdsTestScene("look", "gui Show Ad", "gui Show Ad", "prefs");
        Assert.Contains("button \"Show Ad\"", replies[0]);
        Assert.Contains("Unity Ads shows a video", replies[1]);
        // The total is read once, after both presses, so this checks the sum of the two rewards
        // and not each one.
        Assert.Contains("BusTotalCoins = 500", replies[3]);
    }

    [Fact]
    public void ToggleTestReadsIndexOrFlagAndSimpleTogglesSelectOneAtATime()
    {
        string[] replies = InAdsTestScene("send ToggleTest TogglePressed 2", "send ToggleTest TogglePressed true", "look", "send Toggle3 ChangeToggle", "look");
        Assert.Contains("Pressed2", replies[0]);
        Assert.Contains("PressedTrue", replies[1]);
        Assert.Contains("Toggle1 sprite selected", replies[2]);
        Assert.Contains("Toggle3 sprite selected", replies[4]);
        // Play.Count counts occurrences, so exactly one toggle shows the selected sprite after
        // Toggle3 is chosen.
        Assert.Equal(1, Play.Count(replies[4], "sprite selected"));
    }

    [Fact]
    public void ChartboostRunsThroughOneCBAndroidAndItsBridgeAcrossScenes()
    {
        string output = Play.Run(ToAdsTestScene.Concat(new[] { "send AdsTest ShowChartboost", "send AdsTest ShowChartboost", "look" }).ToArray());
        // The CBAndroid object is set up once over the whole run, though the run passes through
        // several scenes.
        Assert.Equal(1, Play.Count(output, "Initializing CBAndroid object"));
        Assert.Contains("CB-Android: [CBAndroid.cs->ChartboostControllerGameObject] -> Showing interstitial at location \"Default\"", output);
        // Auto-caching, set at the start, caches the next ad as soon as one is shown.
        Assert.Contains("Chartboost shows an interstitial at Default after loading it", output);
        Assert.Contains("Chartboost shows an interstitial at Default from the cache", output);
        Assert.Contains("ChartboostControllerGameObject", Play.Looks(output)[0]);
    }

    [Fact]
    public void MarkerGroupFindsItsRect()
    {
        GameObject markers = new GameObject("MarkerGroup");
        RectTransform rect = markers.AddComponent<RectTransform>();
        Assert.Same(rect, markers.AddComponent<MarkerGroup>().MarkerGroupRect);
    }
}
