/*
 * Checks the rules the jobs rest on, many as theories over several levels: which vehicle each
 * stage counts, how long a goal must be held, whether game over or level cleared wins, when
 * time-out fires, free roam, menu choices and how fallen logs are counted.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on.</summary>
public class RuleTests : Play
{
    /// <summary>
    /// Each route lists the vehicle of every stage in order, so its length is the level's number of
    /// stages.
    /// </summary>
    [Theory]
    [InlineData(1, "Attach")]
    [InlineData(3, "Attach Truck")]
    [InlineData(6, "Truck Truck")]
    [InlineData(7, "Truck Truck")]
    [InlineData(8, "Attach Truck Truck")]
    [InlineData(9, "Truck Attach Truck Truck")]
    [InlineData(10, "Truck Attach Truck Attach Truck Truck")]
    public void EachStageCountsOnlyItsVehicleAndStepsToTheNextGoal(int number, string route)
    {
        StartLevel(number);
        Do("wait 5");
        var vehicles = route.Split(' ');
        for (var stage = 0; stage < vehicles.Length; stage++)
        {
            // Single throws unless exactly one goal zone is active.
            var goal = host.zones.Single(zone => zone.activeInHierarchy);
            var wrong = vehicles[stage] == "Truck" ? "Attach" : "Truck";
            // Four seconds in the goal with the other vehicle must leave the counter unchanged.
            Do("enter " + wrong, "wait 4", "exit " + wrong);
            Assert.Equal(stage, level_enabling.counter);
            Assert.False(GameManager.LevelCleared);

            var start = host.truck.transform.position;
            Do("enter " + vehicles[stage], "wait 4", "exit " + vehicles[stage], "wait 5");
            // The last stage clears the level, so there is no next goal to compare.
            if (stage == vehicles.Length - 1)
                break;
            Assert.Equal(stage + 1, level_enabling.counter);
            Assert.NotEqual(start, host.truck.transform.position);
            Assert.NotEqual(goal, host.zones.Single(zone => zone.activeInHierarchy));
        }
        Assert.True(Game.Levelclear_menu.isOpen);
    }

    [Theory]
    [InlineData(3, "Attach")]
    [InlineData(2, "Truck")]
    [InlineData(6, "Truck")]
    [InlineData(10, "Truck")]
    public void LeavingAGoalRestartsTheThreeSeconds(int number, string vehicle)
    {
        StartLevel(number);
        // Each stay of 2.5 s is under three seconds, so the counter stays at 0 only if leaving
        // restarts the count; after "wait 1" the second stay reaches 3.5 s.
        Do("wait 5", "enter " + vehicle, "wait 2.5", "exit " + vehicle, "enter " + vehicle, "wait 2.5");
        Assert.Equal(0, level_enabling.counter);
        Assert.False(GameManager.LevelCleared);
        Do("wait 1");
        // A single-stage level such as 2 clears instead of raising the counter.
        Assert.True(level_enabling.counter == 1 || GameManager.LevelCleared);
    }

    [Fact]
    public void GameOverWinsOverLevelCleared()
    {
        StartLevel(3);
        // Four falls during the final Truck hold end the game while the level also clears; the
        // cleared menu and levelscleared must stay unset.
        Do("wait 5", "enter Attach", "wait 4", "wait 5", "enter Truck", "fall", "fall", "fall", "fall", "wait 4");

        Assert.True(GameManager.LevelCleared);
        Assert.True(Game.GameOver_Menu.isOpen);
        Assert.False(Game.Levelclear_menu.isOpen);
        Assert.Equal(0, PlayerPrefs.GetInt("levelscleared"));
    }

    [Fact]
    public void TimeOutWaitsWhileAStageMessageShows()
    {
        StartLevel(3);
        // Level 3's first stage ends near the end of the countdown, so the timer reaches zero
        // while its message shows, and game over waits for the message.
        Do("wait 249", "enter Attach", "wait 4");
        Assert.Equal(1, level_enabling.counter);
        Do("wait 3");
        Assert.True(int.Parse(Level.timer_text.text) <= 0);
        Assert.False(GameManager.GameOver);
        Do("wait 2");
        Assert.True(Game.GameOver_Menu.isOpen);
    }

    [Fact]
    public void FreeRoamHidesTimerAndArrowAndNeverTimesOut()
    {
        StartLevel(11);
        Do("wait 60");

        Assert.False(Level.timer_text.enabled || host.arrow.gameObject.activeSelf || GameManager.GameOver);
        Assert.Equal("", Level.timer_text.text);
        Assert.Equal(1, host.hud.alpha);
    }

    [Theory]
    [InlineData("on", "large")]
    [InlineData("off", "short")]
    public void SoundAndTrailerChoicesReachTheLevel(string sound, string trailer)
    {
        // Later choices override earlier ones, so only the last sound and trailer choices count.
        StartLevel(6, "sound on", "trailer large", "sound " + sound, "trailer " + trailer);

        Assert.Equal(sound == "on", Level.BG_music.activeSelf);
        Assert.Equal(sound == "on" ? 1 : 0, AudioListener.volume);
        Assert.True(Level.Blue_main_Trailer.activeSelf);
        Assert.Equal(trailer == "large", Level.Blue_Large_Trailer.activeSelf);
        Assert.Equal(trailer == "short", Level.Blue_Short_Trailer.activeSelf);
    }

    [Fact]
    public void ALogCountsOnceAndNotWhenItTouchesTheVehicles()
    {
        StartLevel(10);
        Do("fall");
        // A second contact by the already counted log, and contacts with the truck or the hitch,
        // must all leave timber at 1.
        host.Contact(host.logs[0], host.ground, "OnTriggerEnter");
        host.Contact(host.logs[1], host.truck, "OnTriggerEnter");
        host.Contact(host.logs[4], host.hitch, "OnTriggerEnter");

        Assert.Equal(1, PlayerPrefs.GetInt("timber"));
    }
}
