/*
 * Checks the main menu, scene 0, and the levels menu, scene 9, by clicks and keys at screen
 * points. It covers the pages and dialogs drawn, the sound switch, opened store pages, quitting,
 * ads, level locks and star scores kept in PlayerPrefs, and the loading bar shown before a level
 * loads.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    const string DetailsPage = "open URL https://play.google.com/store/apps/details?id=com.example.cargo.forklift.simulator";

    [Fact]
    public void MainMenuDrawsAndPlayOpensTheLevelsMenuWithItsEightLevels()
    {
        Start(0, "frame");
        Assert.True(Drawn("MainMenu/bg") && Drawn("MainMenu/Title") && Drawn("MainMenu/Start-off"));
        Run("click 600 380", "frame", "frame");
        Assert.Equal("levelmanue", Application.loadedLevelName);
        for (int level = 1; level <= 8; level++)
            Assert.True(Drawn("LevelsMenu/level" + level));
    }

    [Fact]
    public void SoundButtonSwitchesOnceAClickAndTheChoiceReachesTheLevelsMenu()
    {
        Start(0, "frame", "click 740 40", "frame", "frame");
        Assert.False(MainMenuNew.IsSound);
        Assert.Equal("sound menu: Stop", Engine.Logged.Last());
        Assert.True(Drawn("MainMenu/Sound-off"));
        Assert.False(Drawn("MainMenu/Sound-on"));
        Run("click 600 380", "frame", "frame");
        Assert.Contains("sound levelsMenu: Stop", Engine.Logged);
        // Start does not reset the game's statics, only the Play constructor does, so this second
        // main menu begins with sound off and the click turns it back on.
        Start(0, "frame", "click 740 40", "frame", "frame");
        Assert.True(MainMenuNew.IsSound);
        Assert.Equal("sound menu: Play", Engine.Logged.Last());
        Assert.True(Drawn("MainMenu/Sound-on"));
    }

    [Fact]
    public void AboutShowsItsPageAndBackReturnsToTheMenu()
    {
        Start(0, "click 280 370", "frame", "frame");
        Assert.True(Drawn("aboutus") && Drawn("back"));
        Assert.False(Drawn("MainMenu/Start-off"));
        Run("click 50 450", "frame", "frame");
        Assert.True(Drawn("MainMenu/Start-off"));
    }

    [Fact]
    public void MoreGamesRateAndExitButtons()
    {
        Start(0, "click 150 380", "frame");
        Assert.Contains("open URL https://play.google.com/store/apps/developer?id=Sample+Studio", Engine.Logged);
        Run("click 150 310", "frame");
        Assert.Contains(DetailsPage, Engine.Logged);
        Run("click 760 450", "frame");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void EscapeTogglesTheExitDialogWhoseButtonsQuitAndOpenItsPage()
    {
        // Escape shows the exit dialog in place of the menu. The dialog's button at 480 380 opens
        // the game's store page, and the one at 280 380 quits.
        Start(0, "key escape", "frame");
        Assert.True(Drawn("WantExit"));
        Assert.False(Drawn("MainMenu/Start-off"));
        Run("click 480 380", "frame");
        Assert.Contains(DetailsPage, Engine.Logged);
        Run("key", "frame", "key escape", "frame");
        Assert.False(Drawn("WantExit"));
        Assert.True(Drawn("MainMenu/Start-off"));
        Run("frame", "key", "frame", "key escape", "frame", "click 280 380", "frame");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void LevelsMenuOpensWithMusicAnAdAndLevelOneUnlocked()
    {
        MainMenuNew.IsSound = false;
        Start(9, "frame");
        Assert.Contains("sound levelsMenu: Stop", Engine.Logged);
        // Exactly one interstitial is asked for, and only level 1 is unlocked, so seven of the
        // eight level buttons draw the lock.
        Assert.Equal(1, Count("ad: Heyzap interstitial asked for"));
        Assert.Equal(1, PlayerPrefs.GetInt("LockedLevel1"));
        Assert.Equal(7, Engine.Drawn.Count(line => line.EndsWith("LevelsMenu/locked")));
    }

    [Fact]
    public void LockedLevelDoesNotLoadAndUnlockedOneLoadsItsIndex()
    {
        // The click at 540 150 hits a locked level, so nothing loads in the frames after it.
        // Storing the level's own number under LockedLevel3 unlocks level 3, and its click then
        // starts the activity indicator and loads index 3.
        Start(9, "click 540 150", "frame", "frame 6");
        Assert.Equal(9, Application.loadedLevel);
        Assert.DoesNotContain("activity indicator: started", Engine.Logged);
        PlayerPrefs.SetInt("LockedLevel3", 3);
        Run("click 170 250", "frame");
        Assert.Contains("activity indicator: started", Engine.Logged);
        Run("frame 6");
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void StarsFollowTheStoredScoreAtTheirBounds()
    {
        Start(9);
        // Stars step at 10, 30 and 50 points: 9 gives none, 29 gives one, 49 gives two and 50
        // gives three, and on and off stars add up to three each time.
        int[] scores = { 9, 10, 29, 30, 49, 50 };
        int[] stars = { 0, 1, 1, 2, 2, 3 };
        for (int i = 0; i < scores.Length; i++)
        {
            PlayerPrefs.SetInt("level1", scores[i]);
            Run("frame");
            Assert.Equal(stars[i], Engine.Drawn.Count(line => line.EndsWith(" on-stars")));
            Assert.Equal(3 - stars[i], Engine.Drawn.Count(line => line.EndsWith(" off-stars")));
        }
    }

    [Fact]
    public void BackAndEscapeReturnToTheMainMenu()
    {
        Start(9, "click 100 50", "frame");
        Assert.Equal("main manu", Application.loadedLevelName);
        Start(9, "key escape", "frame");
        Assert.Equal("main manu", Application.loadedLevelName);
    }

    [Fact]
    public void ProgressBarFollowsTheLoadThenTheLevelLoads()
    {
        Start(9, "click 270 150", "frame");
        Material bar = Get<Renderer>("ProgressBar").material;
        List<float> seen = new List<float>();
        // The cap of ten frames ends the loop if the level never loads. The bar must read 0.25,
        // 0.5 and 0.75 on the three frames before level 1 takes over.
        while (Application.loadedLevel == 9 && seen.Count < 10)
        {
            Run("frame");
            Assert.True(Drawn("loading"));
            seen.Add(bar.GetFloat("_Progress"));
        }
        Assert.Equal(new[] { 0.25f, 0.5f, 0.75f }, seen);
        Assert.Equal(1, Application.loadedLevel);
    }
}
