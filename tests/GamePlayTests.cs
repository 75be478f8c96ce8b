/*
 * Plays levels through scripts of text commands and checks the replies for level selection, each
 * mode's start, the controls, pausing, leaving a level, objectives, timers, parking, cargo, fuel,
 * tasks and saved progress. ToSelection reaches the selection screen from the splash. InLevel
 * gives each run its own folder, with a PlayerPrefs.txt holding the progress as key=value lines,
 * then picks a vehicle and a level and lets the level open. The prefs command reads the progress
 * back as "key = value" lines.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class GamePlayTests
{
    /// <summary>
    /// Indices of the vehicle buttons on the selection screen: 0 opens the level with
    /// PassengerAuto, 1 with CargoAuto.
    /// </summary>
    const int Passenger = 0, Cargo = 1;
    /// <summary>
    /// Waits 1 s for the objective and its timer to show, enters the three objects 0.4 s apart, and
    /// leaves 1.2 s for the completion panel.
    /// </summary>
    static readonly string[] ObjectRun = { "wait 1", "enter Object1", "wait 0.4", "enter Object2", "wait 0.4", "enter Object3", "wait 1.2" };

    static string[] ToSelection(params string[] commands)
    {
        return new[] { "wait 1.3", "send MainMenu LoadLevelSelectionWithLoadingScreen", "wait 0.1" }.Concat(commands).ToArray();
    }

    /// <summary>Plays a level chosen on the selection screen, with the saved progress given; the replies from the level on.</summary>
    static string[] InLevel(int vehicle, int level, string savedProgress, params string[] commands)
    {
        string folder = Play.NewFolder();
        File.WriteAllText(Path.Combine(folder, "PlayerPrefs.txt"), savedProgress);
        string[] start = ToSelection("send LevelSelection VehicleButtonClick " + vehicle, "send LevelSelection LevelButtonClick " + level, "wait 0.1");
        // start has six commands; skipping five keeps the reply to the final 0.1 s wait, in which
        // the level opens, so replies[0] holds the level's start-up lines and replies[1] the
        // test's first command.
        return Play.Replies(Play.RunIn(folder, start.Concat(commands).ToArray())).Skip(start.Length - 1).ToArray();
    }

    static string Reply(string[] replies, string command)
    {
        // Each reply begins with the command that made it and a newline; Last picks the final one
        // when a command is given more than once.
        return replies.Last(r => r.StartsWith(command + "\n"));
    }

    [Fact]
    public void SelectionStoresTheVehiclePlaysAnUnlockedLevelAndRefusesALockedOne()
    {
        // Level 1 is refused and the screen stays on LevelSelection; level 0 then opens with the
        // cargo vehicle, and prefs shows the vehicle as SelectedBus and the level index as
        // SelectedTask.
        string output = Play.Run(ToSelection("send LevelSelection LevelButtonClick 1", "look", "send LevelSelection VehicleButtonClick 1",
            "send LevelSelection LevelButtonClick 0", "wait 0.1", "look", "prefs"));
        Assert.Contains("Level 1 is locked", output);
        Assert.Contains("scene LevelSelection", Play.Looks(output)[0]);
        Assert.Contains("scene TruckGamePlay", Play.Looks(output)[1]);
        Assert.Contains("  CargoAuto\n", Play.Looks(output)[1]);
        Assert.Contains("FreeMode = 0\n", output);
        Assert.Contains("SelectedBus = 1\n", output);
        Assert.Contains("SelectedTask = 0\n", output);
    }

    [Fact]
    public void BackKeyOnSelectionGoesToTheMainMenuWithAnAd()
    {
        string[] replies = Play.Replies(Play.Run(ToSelection("key Escape", "look")));
        Assert.Contains("AdMob interstitial shown", Reply(replies, "key Escape"));
        Assert.Contains("scene MainMenu", replies.Last());
    }

    [Fact]
    public void LevelModeStartsAtTheLevelsSpotWithItsTextsAndMap()
    {
        // lockFrom=3 lets level index 3 open, and its objects are named one higher, Level4. The
        // last check rules out any object whose name contains Panel.
        string[] replies = InLevel(Passenger, 3, "lockFrom=3", "look");
        string start = replies[0], look = replies.Last();
        Assert.Contains("Camera follows PassengerAuto at (30, 0, 0)", start);
        Assert.Contains("Minimap tracks PassengerAuto", start);
        Assert.Contains("ObjectiveText \"Drive through every checkpoint.\"", look);
        Assert.Contains("  Level4\n", look);
        Assert.DoesNotContain("  Level1\n", look);
        Assert.Contains("  MiniMap\n", look);
        Assert.Contains("  Trailer\n", look);
        Assert.DoesNotContain("CargoAuto", look);
        Assert.DoesNotContain("TimerPanel", look);
        Assert.DoesNotContain("CargoTarget", look);
        Assert.DoesNotContain("Panel", look);
    }

    [Fact]
    public void FreeModeStartsAtAFreeSpotWithNoLevel()
    {
        string output = Play.Run(ToSelection("send LevelSelection FreeModeButtonClick", "wait 0.1", "look", "prefs"));
        // The spot's x is 0 or a three-digit multiple of 100 and z is 50, so whichever free spot
        // is picked, the test passes.
        Assert.Matches(new Regex(@"Camera follows PassengerAuto at \((\d00|0), 0, 50\)"), output);
        string look = Play.Looks(output)[0];
        Assert.DoesNotContain("ObjectLevel", look);
        Assert.DoesNotContain("MiniMap", look);
        Assert.DoesNotContain("HelpText", look);
        Assert.DoesNotContain("Trailer\n", look);
        Assert.Contains("FreeMode = 1", output);
    }

    [Fact]
    public void DrivingControlsReachTheVehicleAndPlayTheirSounds()
    {
        string[] replies = InLevel(Passenger, 0, "", "look", "send GamePlayController TgleGear", "send GamePlayController RacePressed",
            "send GamePlayController RaceUnPressed", "send PassengerAuto changeController", "look", "send HornButton hornIsClicked", "wait 1.6",
            "send HornButton isClicked", "send GamePlayController TuKhichMeriPhoto", "send SoundController ButtonClick");
        // replies[1] is the first look; changeController on PassengerAuto switches the control
        // button from the steering wheel sprite to arrows by the second look, replies[6].
        Assert.Contains("SwitchButton fill 1 sprite steering wheel", replies[1]);
        Assert.Contains("PassengerAuto gear: reverse", replies[2]);
        Assert.Contains("PassengerAuto race pedal down", replies[3]);
        Assert.Contains("PassengerAuto race pedal up", replies[4]);
        Assert.Contains("SwitchButton fill 1 sprite arrows", replies[6]);
        Assert.Contains("Sound plays horn", replies[7]);
        Assert.Contains("Sound plays horn", replies[9]);
        Assert.Contains("Sound plays camera shutter", replies[10]);
        Assert.Contains("Sound plays button click", replies[11]);
    }

    [Fact]
    public void PauseResumeAndBackKeyWithAdsTakingTurns()
    {
        string[] replies = InLevel(Passenger, 0, "", "send GamePlayController PausedClick", "look", "send GamePlayController ResumedClick", "look",
            "key Escape", "look");
        Assert.Contains("AdMob interstitial shown", replies[1]);
        // Pausing sets the time scale to 0.0001 and shows PausedPanel; resuming puts it back to 1
        // and hides the panel.
        Assert.Contains("time scale 0.0001", replies[2]);
        Assert.Contains("  PausedPanel\n", replies[2]);
        Assert.Contains("time scale 1\n", replies[4]);
        Assert.DoesNotContain("PausedPanel", replies[4]);
        // The back key pauses, which takes the next turn (Unity Ads), then asks AdMob too.
        Assert.Contains("Unity Ads shows a video", replies[5]);
        Assert.Contains("AdMob interstitial shown", replies[5]);
        Assert.Contains("  PausedPanel\n", replies[6]);
    }

    [Fact]
    public void RestartNextAndHomeLeaveTheLevel()
    {
        string[] replies = InLevel(Passenger, 1, "lockFrom=1", "send GamePlayController RestartClick", "wait 0.1", "look",
            "send GamePlayController NextClick", "wait 0.1", "look", "prefs", "send GamePlayController HomeClick", "look");
        // lockFrom=1 lets level index 1 open. Restart reopens it as Level2, Next moves to Level3
        // and saves SelectedTask 2, and Home shows a Chartboost interstitial before the main menu.
        Assert.Contains("AdMob interstitial shown", replies[1]);
        Assert.Contains("  Level2\n", replies[3]);
        Assert.Contains("  Level3\n", replies[6]);
        Assert.Contains("SelectedTask = 2", replies[7]);
        Assert.Contains("Chartboost shows an interstitial", replies[8]);
        Assert.Contains("scene MainMenu", replies[9]);
    }

    [Fact]
    public void NextAfterTheTenthLevelPicksOneOfTheLevelsBetween()
    {
        string prefs = Reply(InLevel(Passenger, 9, "lockFrom=9", "send GamePlayController NextClick", "wait 0.1", "prefs"), "prefs");
        int next = int.Parse(Regex.Match(prefs, @"SelectedTask = (\d+)").Groups[1].Value);
        // From the tenth level, index 9, Next may land on any index from 1 to 8, so only that
        // range is checked.
        Assert.InRange(next, 1, 8);
    }

    [Fact]
    public void ObjectRunShowsObjectsInTurnCountsThemAndTheLastCompletesTheLevel()
    {
        string[] replies = InLevel(Passenger, 0, "", "look", "wait 1", "look", "enter Object1", "wait 0.4", "look", "enter Object2", "wait 0.4",
            "enter Object3", "wait 1.2", "look");
        Assert.Contains("  Object1\n", replies[1]);
        Assert.DoesNotContain("Object2", replies[1]);
        Assert.Contains("ObjectTargetText \"0 / 3\"", replies[3]);
        Assert.Contains("  TimerPanel\n", replies[3]);
        Assert.Contains("ObjectTargetText \"1 / 3\"", replies[6]);
        // The timer counts down; this prefix pins only the tens digit, so anything from 50 to 59
        // seconds left passes.
        Assert.Contains("  GameTimer \"00:00:5", replies[6]);
        Assert.Contains("  Object2\n", replies[6]);
        Assert.DoesNotContain("Object1", replies[6]);
        Assert.Contains("ObjectTargetText \"3 / 3\"", replies.Last());
        Assert.Contains("  GameCompletePanel\n", replies.Last());
    }

    [Fact]
    public void TimerRunsOutIntoTimesUpWithAnAd()
    {
        string[] replies = InLevel(Passenger, 0, "", "wait 60.5", "look", "wait 1", "look");
        // replies[2] is the look after 60.5 s: the clock reads zero, but the times-up panel comes
        // only in the following second, along with an ad.
        Assert.Contains("GameTimer \"00:00:00\"", replies[2]);
        Assert.DoesNotContain("TimesUpPanel", replies[2]);
        Assert.Contains("AdMob interstitial shown", replies[3]);
        Assert.Contains("  TimesUpPanel\n", replies[4]);
        Assert.Contains("time scale 1E-06", replies[4]);
    }

    [Fact]
    public void ParkingFillsWhileInsideResetsOnLeavingAndCompletesWhenFull()
    {
        string[] replies = InLevel(Passenger, 1, "lockFrom=1", "enter ParkingSpot", "wait 2", "look", "exit ParkingSpot", "look",
            "enter ParkingSpot", "wait 1", "look", "wait 4", "look", "wait 3", "look");
        // 2 s inside fill the gauge to 0.4, and 1 s after re-entering to 0.2, so it grows 0.2 a
        // second from zero each time and fills after 5 s; the 4 s wait passes that point, and the
        // parking animation replaces the vehicle.
        Assert.Matches(new Regex("ParkingGauge fill 0\\.4"), replies[3]);
        Assert.DoesNotContain("ParkingGauge", replies[5]);
        Assert.Matches(new Regex("ParkingGauge fill 0\\.2"), replies[8]);
        Assert.Contains("  ParkingAnimation\n", replies[10]);
        Assert.DoesNotContain("PassengerAuto", replies[10]);
        Assert.Contains("  GameCompletePanel\n", replies[12]);
    }

    [Fact]
    public void LevelCompleteShowsStarsAndCoinsSavesThemAndUnlocksTheNextLevel()
    {
        string[] replies = InLevel(Passenger, 0, "", ObjectRun.Concat(new[] { "look", "prefs" }).ToArray());
        string look = Reply(replies, "look"), prefs = replies.Last();
        Assert.Contains("  GameCompletePanel\n", look);
        // Starting from an empty save, the 300 coins earned on passenger level 0 with nothing lost
        // are also the saved total; Star0 keeps the three stars and lockFrom moves to 1.
        Assert.Contains("EarnedCoinText \"300\"", look);
        Assert.Equal(3, Regex.Matches(look, @"  Star\d\n").Count);
        Assert.Contains("time scale 0.01", look);
        Assert.Contains("BusTotalCoins = 300", prefs);
        Assert.Contains("Star0 = 3", prefs);
        Assert.Contains("lockFrom = 1", prefs);
        // The completion and the final panel each ask for an ad.
        Assert.Equal(2, Play.Count(string.Join("\n", replies), "AdMob interstitial shown"));
    }

    [Theory]
    [InlineData(Passenger, 0, 3, 300)]
    [InlineData(Cargo, 0, 3, 200)]
    [InlineData(Cargo, 1, 2, 150)]
    [InlineData(Cargo, 2, 1, 100)]
    public void StarsAndCoinsFollowTheVehicleAndTheCargoKept(int vehicle, int lost, int stars, int coins)
    {
        // Each ResetTarget before the run loses one cargo. In these cases cargo earns 3 - lost
        // stars and 200 - 50 × lost coins: with 1 lost, that is 2 stars, 150 coins and 2 / 3 cargo
        // left.
        string[] replies = InLevel(vehicle, 0, "", Enumerable.Repeat("send GamePlayController ResetTarget", lost).Concat(ObjectRun).Concat(new[] { "look" }).ToArray());
        string look = replies.Last();
        Assert.Equal(stars, Regex.Matches(look, @"  Star\d\n").Count);
        Assert.Contains("EarnedCoinText \"" + coins + "\"", look);
        if (vehicle == Cargo)
            Assert.Contains("CargoTargetText \"" + (3 - lost) + " / 3\"", look);
    }

    [Fact]
    public void BestStarsAreKeptAndLevelNineUnlocksNothingFurther()
    {
        // Two cargo lost earn 1 star and 100 coins. The saved 3 stars for level 9 are kept, the
        // coins add up to 50 + 100 = 150, and lockFrom stays at 9.
        string prefs = InLevel(Cargo, 9, "lockFrom=9\nStar9=3\nBusTotalCoins=50",
            new[] { "send GamePlayController ResetTarget", "send GamePlayController ResetTarget" }.Concat(ObjectRun).Concat(new[] { "prefs" }).ToArray()).Last();
        Assert.Contains("Star9 = 3", prefs);
        Assert.Contains("lockFrom = 9", prefs);
        Assert.Contains("BusTotalCoins = 150", prefs);
    }

    [Fact]
    public void LosingAllCargoOrFuelEndsTheGame()
    {
        string[] lost = InLevel(Cargo, 0, "", "look", "send GamePlayController ResetTarget", "send GamePlayController ResetTarget",
            "send GamePlayController ResetTarget", "look");
        Assert.Contains("CargoTargetText \"3 / 3\"", lost[1]);
        Assert.Contains("CargoTargetText \"0 / 3\"", lost.Last());
        Assert.Contains("  GameOverPanel\n", lost.Last());
        Assert.Contains("AdMob interstitial shown", lost[4]);
        string[] fuel = InLevel(Passenger, 0, "", "send GamePlayController OutOfFuel", "look");
        Assert.Contains("AdMob interstitial shown", fuel[1]);
        Assert.Contains("  OutOfFuelPanel\n", fuel.Last());
        Assert.Contains("time scale 1E-06", fuel.Last());
    }

    [Fact]
    public void TasksTypeOutFollowOneAnotherAndCompleteTheLevel()
    {
        // lockFrom=2 opens level index 2. By 0.5 s the board shows part of the first task with an
        // underscore cursor, and by 3 s the whole line; two wolves bring the next task, and a bear
        // and a boar complete the level.
        string[] replies = InLevel(Passenger, 2, "lockFrom=2", "wait 0.5", "look", "wait 2.5", "look", "send TaskDictator KillAnimalWithName Wolf",
            "send TaskDictator KillAnimalWithName Wolf", "wait 3", "look", "send TaskDictator KillAnimalWithName Bear",
            "send TaskDictator KillAnimalWithName Boar", "wait 1.2", "look");
        Assert.Contains("1.  [Incomplete] Hunt 2 wolves.\n2.  [Incomplete] Hunt a bear and a boar.", replies[0]);
        Assert.Matches(new Regex("TaskBoard \"Dri[a-z]*_\""), replies[2]);
        Assert.Contains("TaskBoard \"Drive into the safari park.", replies[4]);
        Assert.DoesNotContain("GameCompletePanel", replies[4]);
        Assert.Contains("TaskBoard \"Hunt", replies[8]);
        Assert.DoesNotContain("GameCompletePanel", replies[8]);
        Assert.Contains("  GameCompletePanel\n", replies.Last());
    }

    [Fact]
    public void ALevelThatNeedsAReturnHomeCompletesOnlyThen()
    {
        // TestGameComplete before the hunts leaves the level open, and so do the hunts alone; only
        // TestGameComplete after all four kills completes it.
        string[] replies = InLevel(Passenger, 5, "lockFrom=5", "send TaskDictator TestGameComplete", "wait 1.2", "look",
            "send TaskDictator KillAnimalWithName Wolf", "send TaskDictator KillAnimalWithName Wolf", "send TaskDictator KillAnimalWithName Bear",
            "send TaskDictator KillAnimalWithName Boar", "wait 1.2", "look", "send TaskDictator TestGameComplete", "wait 1.2", "look");
        Assert.DoesNotContain("GameCompletePanel", replies[3]);
        Assert.DoesNotContain("GameCompletePanel", replies[9]);
        Assert.Contains("  GameCompletePanel\n", replies.Last());
    }
}
