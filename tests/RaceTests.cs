/*
 * Runs the race scene through a start wait, a score and a Results message naming the rank, then
 * checks the win or fail screen, the saved score and level, and where each button leads. A Rank1
 * result banks the score and raises the level; other ranks leave the saved score alone. Every race
 * first waits 3.5 seconds before its commands.
 */
using Stubs;
using UnityEngine;
using Xunit;

public class RaceTests : GameTest
{
    [Fact]
    public void WinBanksTheScoreAndShowsTheWinScreen()
    {
        PlayerPrefs.SetInt("Final Score", 300);
        Open("race");
        // Rank1 with a score of 1200 adds it to the saved 300, giving 1500, and saves currentLevel
        // 2.
        string said = Do("wait 3.5", "score 1200", "send Results Rank1", "wait 5");

        Assert.Equal(1500, PlayerPrefs.GetInt("Final Score"));
        Assert.Equal(2, PlayerPrefs.GetInt("currentLevel"));
        Assert.True(Object("Player").GetComponent<MotorControl>().raceover);
        Assert.Equal("1200", Object("lscore").guiText.text);
        Assert.Equal(RaceUIMobileSample.time, Object("ltime").guiText.text);
        Assert.NotEqual("00:00.00", RaceUIMobileSample.time);
        Assert.False(Object("_RaceManager").activeInHierarchy);
        Assert.False(Object("Player").GetComponent<MotorGUI>().enabled);
        Assert.Contains("achievements would be checked", said);
        Assert.Contains("LEVEL_COMPLETE ad", said);
        Assert.Contains("would be shared", Do("tap Fb"));
        Assert.Contains("more games would open", Do("tap Moregames"));

        Do("tap Screenpage", "wait 2");
        Assert.Equal("new menu", Runner.loaded);
        Assert.Equal("level2", TextureOf("L2_lock"));
        Assert.True(Object("L2_lock").guiTexture.GetScreenRect().x < Screen.width);
    }

    [Fact]
    public void ProgressOnlyMovesForwardAndTheButtonsLeaveTheRace()
    {
        // With level 5 saved, a second place leaves it at 5, since progress only moves forward.
        PlayerPrefs.SetInt("currentLevel", 5);
        Open("race");
        Do("wait 3.5", "send Results Rank2", "wait 5");
        Assert.Equal(5, PlayerPrefs.GetInt("currentLevel"));

        GameObject oldPlayer = Object("Player");
        Do("tap Replay");
        Assert.Equal("race", Runner.loaded);
        // Replay reloads the race scene with a new Player object rather than reusing the old one.
        Assert.NotSame(oldPlayer, Object("Player"));
        Do("wait 3.5", "send Results Rank3", "wait 5", "tap Next");
        Assert.Equal("garage 3", Runner.outside);
    }

    [Fact]
    public void LossShowsThePlaceAndBanksNothing()
    {
        PlayerPrefs.SetInt("Final Score", 300);
        Open("race");
        string said = Do("wait 3.5", "score 900", "send Results Rank4", "wait 5");
        Assert.Contains("LEVEL_FAIL ad", said);
        // Fourth place shows the four texture on fstar, shows a score of 0 and leaves the saved
        // 300 unchanged.
        Assert.Equal("four", TextureOf("fstar"));
        Assert.Equal("0", Object("fscore").guiText.text);
        Assert.Equal(RaceUIMobileSample.time, Object("ftime").guiText.text);
        Assert.Equal(300, PlayerPrefs.GetInt("Final Score"));
        // Nothing was saved for currentLevel, and a loss still reads 0, so losing does not raise
        // it.
        Assert.Equal(0, PlayerPrefs.GetInt("currentLevel"));
        Assert.Contains("more games would open", Do("tap fmoregames"));

        Do("tap fretry", "wait 3.5", "send Results Rank5", "wait 5");
        Assert.Equal("five", TextureOf("fstar"));
        Do("tap fscreenpage");
        Assert.Equal("new menu", Runner.loaded);
        // Leaving from the fail screen sets mynewmeu.numbers to 4, the entry that opens the level
        // list in the menu.
        Assert.Equal(4, mynewmeu.numbers);
    }

    [Fact]
    public void BrakePedalHoldsAndLetsGoOfTheBrake()
    {
        Open("race");
        MotorControl bike = Object("Player").GetComponent<MotorControl>();
        Do("wait 3.5", "press pedal_brake");
        Assert.True(bike.brake);
        Do("release");
        Assert.False(bike.brake);
        // A press that is dragged 300 before its release also ends with the brake off.
        Do("press pedal_brake", "drag 300", "release");
        Assert.False(bike.brake);
    }

    [Fact]
    public void OnlyTheMoreGamesButtonNamedType4OpensMoreGames()
    {
        Open("race");
        Assert.Contains("more games would open", Do("tap moreGamesType4"));
        // A button added at run time named moreGamesType2 prints moregames clicked but does not
        // open more games.
        new GameObject("moreGamesType2").AddComponent<moregamess>();
        string said = Do("tap moreGamesType2");
        Assert.Contains("moregames clicked", said);
        Assert.DoesNotContain("more games would open", said);
    }
}
