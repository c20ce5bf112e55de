/*
 * Checks how a level ends. Missiles hurt an ally and the player, and the player or an ally
 * reaching the door completes the level and unlocks rounds. Being eaten fails the mission, and
 * after that a forced open door completes nothing.
 */
using UnityEngine;
using Xunit;

public class EndTests : Play
{
    [Fact]
    public void AMissileHurtsAnAllyThatAModeScriptMadeAndThePlayer()
    {
        Level(15);
        Find("Player").transform.position = new Vector3(0, 0, 42);
        Wait(3);
        GameObject ally = Find("ToonSoldier4(Clone)");
        // Both missiles fly at 12 units a second toward -z. The one from z 45 reaches the player
        // at z 42 after about 0.25 s.
        Spawn("Missile", new Vector3(-3, 0, 0), 180).GetComponent<Rigidbody>().velocity = new Vector3(0, 0, -12);
        Spawn("Missile", new Vector3(0, 0, 45), 180).GetComponent<Rigidbody>().velocity = new Vector3(0, 0, -12);
        Wait(0.5f);
        Assert.Equal(900, ally.GetComponent<Collegue_Health>()._maximumHealth);
        Assert.Contains(0.9f, new[] { Bar(1), Bar(2) });
        // A hit takes 0.1 of an ally's bar and 0.05 of the player's health.
        Assert.Equal(0.95f, Life.healthValue, 3);
    }

    [Fact]
    public void ThePlayerAtTheDoorCompletesTheLevelAndOpensTheNextRound()
    {
        Do("LevelSelection RoundClick 1", "LevelHandler Play");
        for (int i = 0; i < 5; i++) Do("LevelHandler NextChapterMethod");
        // Five NextChapterMethod calls from round 1 reach level 6, which has a door. Four seconds
        // at 5 units a second carry the player to about z 20.
        Do("LevelHandler Play", "axis Vertical 1", "wait 4", "axis Vertical 0", "wait 1");
        Assert.True(Find("LevelCompletePanel").activeSelf);
        Assert.Null(Find("HudPanel"));
        Assert.Equal(6, PlayerPrefs.GetInt("NoOfLevelsCleared"));
        Do("LevelHandler Home", "LevelSelection RoundClick 8");
        Assert.Contains("Round8 is locked", Output.ToString());
        Do("LevelSelection RoundClick 7");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(7, PlayerPrefs.GetInt("SelectedLevel"));
    }

    [Fact]
    public void AnAllyAtTheDoorCompletesALevelAndKeepsTheRoundsCleared()
    {
        PlayerPrefs.SetInt("NoOfLevelsCleared", 10);
        Level(6);
        Spawn("ToonSoldier1", new Vector3(0, 0, 20));
        Wait(1.5f);
        Assert.True(Find("LevelCompletePanel").activeSelf);
        // Completing with an ally must leave the stored count at 10, not lower it to this level.
        Assert.Equal(10, PlayerPrefs.GetInt("NoOfLevelsCleared"));
    }

    [Fact]
    public void TheZombiesEatingThePlayerFailTheMissionAndTheCheckingStops()
    {
        Level(15);
        Do("LevelHandler Play");
        Life.healthValue = 0.2f;
        Spawn("Zombie", new Vector3(0, 0, 3));
        Wait(8);
        // Health must stop at 0, though a 0.3 bite on 0.2 would go below it.
        Assert.Equal(0, Life.healthValue);
        Assert.True(Find("FailedPanel").activeSelf);
        Assert.Null(Find("HudPanel"));
        Handler.GetComponent<ScoreScript>().isDoorOpened = true;
        Wait(2);
        Assert.Null(Find("LevelCompletePanel"));
        Assert.Equal(0, PlayerPrefs.GetInt("NoOfLevelsCleared"));
    }
}
