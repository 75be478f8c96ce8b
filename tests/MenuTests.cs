/*
 * Drives the splash screen and the main menu through text command scripts and checks their looks
 * and replies: the ads started at the splash, the loading screen between scenes, when the rate-us
 * dialogue shows over repeated visits, and an interstitial on each menu button.
 */
using System.Linq;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Past the splash: the main menu shows between 1.1 s and 1.2 s.
    /// </summary>
    const string ToMenu = "wait 1.3";
    const string ToAdsTest = "send MainMenu LoadAdsTestSceneWithLoadingScreen";
    const string BackFromAdsTest = "send AdsTest BackButtonPressed";

    [Fact]
    public void SplashStartsTheAdsAndOpensTheMainMenuAfterItsAnimation()
    {
        string output = Play.Run("wait 1.1", "look", "wait 0.1", "look", "send MainMenu MoreAppsButtonClick");
        string[] looks = Play.Looks(output);
        Assert.StartsWith("look\nscene Splash", looks[0]);
        Assert.StartsWith("look\nscene MainMenu", looks[1]);
        Assert.Contains("AdMob banner shown at Top", output);
        Assert.Contains("Chartboost bridge: CBAndroidCmdSetAutoCacheAds = True", output);
        Assert.Contains("Chartboost mediation set to AdMob 1.0", output);
        Assert.Contains("Unity Ads initialised", output);
        // The interstitial loaded at the start is there for the first button.
        Assert.Contains("AdMob interstitial shown", Play.Replies(output).Last());
    }

    [Fact]
    public void LoadingScreenOpensTheSceneNamedToIt()
    {
        string output = Play.Run(ToMenu, ToAdsTest, "look", "prefs", "look");
        string[] looks = Play.Looks(output);
        // A look straight after the send shows the loading screen, and prefs holds the scene it is
        // to open under MASHSceneToLoadName.
        Assert.Contains("scene MASHInGameLoading", looks[0]);
        Assert.Contains("MASHSceneToLoadName = AdsTestScene", output);
        Assert.Contains("scene AdsTestScene", looks[1]);
    }

    [Fact]
    public void RateUsShowsOnVisitsTwoFourSevenAndTenAndCloses()
    {
        // The first look is visit 1, and each of the nine round trips to the ads test scene and
        // back adds one, so looks[0] to looks[9] are visits 1 to 10 and looks[10] comes after
        // CloseRateUs.
        var commands = new System.Collections.Generic.List<string> { ToMenu, "look" };
        for (int visit = 2; visit <= 10; visit++)
            commands.AddRange(new[] { ToAdsTest, "wait 0.1", BackFromAdsTest, "wait 0.1", "look" });
        commands.AddRange(new[] { "send MainMenu CloseRateUs", "look" });
        string[] looks = Play.Looks(Play.Run(commands.ToArray()));
        int[] shown = Enumerable.Range(1, 10).Where(visit => looks[visit - 1].Contains("RateUsDialogue")).ToArray();
        Assert.Equal(new[] { 2, 4, 7, 10 }, shown);
        Assert.DoesNotContain("RateUsDialogue", looks[10]);
        Assert.Contains("scene MainMenu", looks[10]);
    }

    [Fact]
    public void EveryMainMenuButtonShowsAnInterstitialAndBackOnlyLogs()
    {
        string[] buttons = { "MoreAppsButtonClick", "RateUsButtonClick", "MoreAppsCBButtonClick", "FBButtonClick", "TwitterButtonClick", "GPlusButtonClick" };
        // Each button is sent once, so Single finds one reply for each.
        string output = Play.Run(new[] { ToMenu }.Concat(buttons.Select(b => "send MainMenu " + b)).Concat(new[] { "key Escape", "look" }).ToArray());
        string[] replies = Play.Replies(output);
        foreach (string button in buttons)
            Assert.Contains("AdMob interstitial shown", replies.Single(r => r.StartsWith("send MainMenu " + button + "\n")));
        Assert.Contains("mainmenu Back", replies.Single(r => r.StartsWith("key Escape")));
        Assert.Contains("scene MainMenu", Play.Looks(output)[0]);
    }

    [Fact]
    public void AdsTestSceneAndBackGoThroughTheLoadingScreen()
    {
        string[] looks = Play.Looks(Play.Run(ToMenu, ToAdsTest, "wait 0.1", "look", BackFromAdsTest, "look", "wait 0.1", "look"));
        // Back from the ads test scene opens the loading screen at once and the main menu 0.1 s
        // later.
        Assert.Contains("scene AdsTestScene", looks[0]);
        Assert.Contains("scene MASHInGameLoading", looks[1]);
        Assert.Contains("scene MainMenu", looks[2]);
    }
}
