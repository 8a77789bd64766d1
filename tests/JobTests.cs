/*
 * Plays whole jobs of the game through Play: each test begins on the first screen and drives it
 * with action strings such as "tap", "wait 5", "enter Attach" or "escape". It then checks the
 * active scene, the captured console output, the saved PlayerPrefs and the level's objects and
 * menus. Waits are in seconds, so each test's numbers follow the level's timeline: about five
 * seconds of intro, then a countdown, with goals held for about three seconds.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>One test a job of the game.</summary>
public class JobTests : Play
{
    [Fact]
    public void TapOnTheFirstScreenLoadsTheMainMenuShowingItsProgress()
    {
        Do("tap");

        Assert.Equal("MainMenu", Scene);
        Assert.Contains("loading: label 50%, bar 60%", Output);
        Assert.Contains("loading: label 90%, bar 100%", Output);
    }

    [Fact]
    public void MainMenuChoicesAreSavedAndTheLevelLoads()
    {
        StartLevel(4, "sound on", "trailer large");

        // Maps each key through PlayerPrefs.GetInt: "sound on" stores vol 1, "trailer large"
        // stores large_trailer 1 and "level 4" stores loadlevel 4.
        Assert.Equal(new[] { 1, 1, 4 }, new[] { "vol", "large_trailer", "loadlevel" }.Select(PlayerPrefs.GetInt));
        Assert.Equal("Gameplay", Scene);
        // One progress line comes from loading the main menu and one from loading Gameplay, so the
        // count is two.
        Assert.Equal(2, Regex.Matches(Output, "loading: label 90%, bar 100%").Count);
    }

    [Fact]
    public void LevelStartPlacesTheTruckShowsTheIntroAndKeepsOnlyThatLevel()
    {
        StartLevel(3);

        // Index 2 of level_positions belongs to level 3.
        Assert.Equal(Level.level_positions[2].position, host.truck.transform.position);
        Assert.Equal(Level.level_positions[2].position, Level.camera_main.transform.position);
        Assert.True(Level.obj_text.enabled && Level.blur_image.activeSelf);
        Assert.Equal(0, host.hud.alpha);
        Assert.True(Level.level3_obj[2].activeSelf);
        // The implicit bool of Object is false for null or destroyed objects, so this checks that
        // the other levels' objects are gone, not just hidden.
        Assert.False(Level.level1_obj[0] || Level.level4_obj[2] || Level.level10_obj[0]);
        // At 4.5 s the intro still shows and the timer is blank; by 5.5 s the HUD is shown and the
        // countdown reads 249.
        Do("wait 4.5");
        Assert.Equal(0, host.hud.alpha);
        Assert.Equal("", Level.timer_text.text);
        Do("wait 1");
        Assert.Equal(1, host.hud.alpha);
        Assert.False(Level.obj_text.enabled || Level.blur_image.activeSelf);
        Assert.Equal("249", Level.timer_text.text);
    }

    [Fact]
    public void CountdownRunsOutToGameOver()
    {
        StartLevel(1);
        Do("wait 30");
        Assert.Equal("24", Level.timer_text.text);
        Assert.False(Game.GameOver_Menu.isOpen);
        // Short frames count in full: 2 s in 4 ms frames, then 3 s at 60 frames a second.
        for (int frame = 0; frame < 500; frame++)
            EngineHost.Frame(0.004f);
        for (int frame = 0; frame < 180; frame++)
            EngineHost.Frame(1 / 60f);
        // The 2 s of short frames plus 3 s of normal frames make 5 s, taking the clock from 24 to
        // 19; dropping the short frames would leave 21.
        Assert.Equal("19", Level.timer_text.text);
        Do("wait 20.5");
        Assert.True(Game.GameOver_Menu.isOpen);
    }

    [Fact]
    public void HoldingTheRightVehicleInTheGoalAdvancesTheStage()
    {
        StartLevel(3);
        Do("wait 5", "enter Attach", "wait 1.4");
        Assert.True(Level.circle.isOpen);
        // After 1.4 s of a roughly three-second hold, the fill reads about half, within 0.05; the
        // next 2 s completes the hold.
        Assert.Equal(0.5f, Level.Fill_Circle.fillAmount, 0.05f);
        Do("wait 2");

        Assert.Equal(1, level_enabling.counter);
        Assert.Equal("Nice job Now Transport Timbers to it,s Destination", Level.obj_text.text);
        // The truck is moved to level3_obj[1], and the first goal, level3_obj[4], is replaced by
        // level3_obj[6].
        Assert.Equal(Level.level3_obj[1].transform.position, host.truck.transform.position);
        Assert.False(Level.level3_obj[4].activeSelf);
        Assert.True(Level.level3_obj[6].activeSelf);
    }

    [Fact]
    public void HoldingTheTruckInTheDestinationClearsTheLevel()
    {
        StartLevel(2);
        Do("wait 5", "enter Truck", "wait 4");

        Assert.True(Game.Levelclear_menu.isOpen);
    }

    [Fact]
    public void PauseAndLevelClearedOpenTheirMenusMuteAndFreezeTime()
    {
        StartLevel(2, "sound on");
        Do("wait 5", "escape");
        Assert.True(Game.Pause_Menu.isOpen);
        Assert.False(Game.gameplaymenu.isOpen);
        Assert.Equal((0f, 0f), (host.hud.alpha, AudioListener.volume));
        Assert.True(Time.timeScale < 0.001f);
        Assert.Equal(1, PlayerPrefs.GetInt("ShowInterstitialAD"));

        Do("resume", "enter Truck", "wait 4");
        Assert.True(Game.Levelclear_menu.isOpen);
        Assert.False(Game.gameplaymenu.isOpen);
        Assert.True(Time.timeScale < 0.001f);
        Assert.Equal(new[] { 1, 1 }, new[] { "levelscleared", "ShowVideoAD" }.Select(PlayerPrefs.GetInt));
    }

    [Fact]
    public void MenuButtonsResumeRestartGoToTheNextLevelAndHome()
    {
        StartLevel(5, "sound on");
        Do("wait 5", "pause", "resume");
        Assert.False(GameManager.GamePaused || Game.Pause_Menu.isOpen);
        Assert.True(Game.gameplaymenu.isOpen && host.hud.interactable);
        Assert.Equal((1f, 1f, 1f), (Time.timeScale, AudioListener.volume, host.hud.alpha));
        Do("escape");
        // The "pause" button and the escape key each print one "Pause" line; the optional carriage
        // return lets the multiline anchor match Windows line endings.
        Assert.Equal(2, Regex.Matches(Output, "^Pause\r?$", RegexOptions.Multiline).Count);

        Do("restart");
        Assert.True(Level.level5_obj[2].activeSelf);
        Assert.Contains("loading: label 100%, bar 100%", Output);
        // Clears level 5 with Attach then Truck: each "wait 4" outlasts the hold, and each "wait
        // 5" lets the stage message pass.
        Do("wait 5", "enter Attach", "wait 4", "wait 5", "enter Truck", "wait 4", "next");
        Assert.Equal(6, PlayerPrefs.GetInt("loadlevel"));
        Assert.True(Level.level6_obj[0].activeSelf);
        Do("escape", "home");
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void ArrowTurnsTowardsTheStageGoalAfterSixSeconds()
    {
        StartLevel(3);
        Do("wait 5.5");
        Assert.Equal(Quaternion.identity, host.arrow.transform.rotation);
        Do("wait 5");

        // level3_obj[4] is level 3's first goal; the arrow's rotated forward axis (0, 0, 1) must
        // point at it within 0.01.
        var towardsGoal = (Level.level3_obj[4].transform.position - host.arrow.transform.position).normalized;
        Assert.True((host.arrow.transform.rotation * new Vector3(0, 0, 1) - towardsGoal).magnitude < 0.01f);
    }

    [Fact]
    public void GoalMarkerIsGreenWhileTheCountRuns()
    {
        StartLevel(3);
        // Fetched while the marker is active, because Find only sees active objects.
        var marker = GameObject.Find("Marker").GetComponent<MeshRenderer>().material;
        Do("wait 5");
        Assert.Equal(Color.red, marker.color);
        Do("enter Attach", "wait 0.3");
        Assert.Equal(Color.green, marker.color);
        Do("exit Attach", "wait 0.3");
        Assert.Equal(Color.red, marker.color);
    }

    [Fact]
    public void TheFourthFallenLogEndsTheGame()
    {
        StartLevel(10);
        Do("fall", "fall", "fall");
        // Each fall adds one to the timber pref; three falls keep the game going.
        Assert.Equal(3, PlayerPrefs.GetInt("timber"));
        Assert.False(Game.GameOver_Menu.isOpen);
        Do("fall");
        Assert.True(Game.GameOver_Menu.isOpen);
    }

    [Fact]
    public void DebugButtonsHideAndShowTheTimber()
    {
        StartLevel(10);
        Do("disable");
        Assert.False(Level.woods.activeSelf);
        Do("enable");
        Assert.True(Level.woods.activeSelf);
    }
}
