/*
 * Checks the HUD buttons through the level handler: play, pause with its ad line, resume, jump,
 * replay, next chapter and home. It also checks that More and Rate open store pages only when
 * UNITY_PLATFORM names a phone platform.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class HudTests : Play
{
    [Fact]
    public void TheHudButtonsPauseResumeJumpAndChangeScenes()
    {
        Level(3);
        Do("LevelHandler Play");
        Assert.Null(Find("objectivePanel"));
        Assert.NotNull(Find("HudPanel"));
        Do("LevelHandler Pause");
        Assert.Contains("[ads] no ad is shown here", Output.ToString());
        Assert.NotNull(Find("PausePanel"));
        Assert.Null(Find("HudPanel") ?? Find("JoyStick"));
        Assert.Equal(0, Time.timeScale);
        float paused = Time.time;
        Wait(1);
        // While the game is paused, Wait must not advance Time.time.
        Assert.Equal(paused, Time.time);
        Do("LevelHandler Resume");
        Assert.Equal(1, Time.timeScale);
        Assert.NotNull(Find("HudPanel") ?? Find("JoyStick"));
        Assert.Null(Find("PausePanel"));
        Advertisement.ready = false;
        Do("LevelHandler Pause", "LevelHandler Resume");
        // Output is cut at this length, so the check below sees only what comes after the ad
        // becomes ready.
        int resumed = Output.ToString().Length;
        Advertisement.ready = true;
        Wait(0.1f);
        Assert.DoesNotContain("[ads]", Output.ToString()[resumed..]);
        Do("LevelHandler Jump");
        Assert.True(Find("Player").GetComponent<Animator>().GetBool("jump"));
        GameObject before = Handler;
        Do("LevelHandler Replay");
        // Replay must destroy the old handler object. The new one runs LevelThree again, and
        // NextChapterMethod then moves it to LevelFour.
        Assert.False(before);
        Assert.Equal(3, PlayerPrefs.GetInt("SelectedLevel"));
        Assert.True(Handler.GetComponent<LevelThree>().enabled);
        Do("LevelHandler NextChapterMethod");
        Assert.True(Handler.GetComponent<LevelFour>().enabled);
        // Home must reset a zero time scale and a half volume to 1.
        Time.timeScale = 0;
        AudioListener.volume = 0.5f;
        Do("LevelHandler Home");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void MoreAndRateOpenTheStoreOnlyOnPhones()
    {
        Level(1);
        Do("LevelHandler More", "LevelHandler Rate");
        Assert.DoesNotContain("[url]", Output.ToString());
        try
        {
            Environment.SetEnvironmentVariable("UNITY_PLATFORM", "Android");
            Do("LevelHandler More", "LevelHandler Rate");
            Environment.SetEnvironmentVariable("UNITY_PLATFORM", "IPhonePlayer");
            Do("LevelHandler More", "LevelHandler Rate");
        }
        finally { Environment.SetEnvironmentVariable("UNITY_PLATFORM", null); }
        string output = Output.ToString();
        Assert.Contains("[url] https://store.example/apps/dev?id=", output);
        Assert.Contains("[url] https://play.google.com/store/apps/details?id=" + Application.identifier, output);
        Assert.Contains("[url] https://store.example/us/developer/", output);
        Assert.Contains("viewContentsUserReviews?id=000000000&", output);
    }
}
