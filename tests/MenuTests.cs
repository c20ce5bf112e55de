/*
 * Exercises the menu scene through Play's helpers: each test sets PlayerPrefs, advances the host
 * clock with Wait or sends a command with Do, then inspects scene objects, captured console output
 * and stored prefs.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void ClearedRoundsOpenAndAnOpenRoundLoadsTheLevel()
    {
        PlayerPrefs.SetInt("NoOfLevelsCleared", 9);
        Wait(5.5f);
        // With nine rounds cleared, Lock1 to Lock9 must be gone while Lock10 and Lock11 remain.
        Assert.All(Enumerable.Range(1, 9), i => Assert.Null(Find("Lock" + i)));
        Assert.NotNull(Find("Lock10"));
        Assert.NotNull(Find("Lock11"));
        // Exactly one interstitial request may have been logged by this point.
        Assert.Single(Regex.Matches(Output.ToString(), "interstitial requested"));
        Do("LevelSelection RoundClick 3");
        // Carriage returns are stripped so the four log lines match as one block, in this order,
        // whatever the line ending.
        Assert.Contains("[audio] button_click\n[ads] interstitial shown\n[ads] banner removed\n[analytics] level selected: 3",
            Output.ToString().Replace("\r", ""));
        Assert.Equal(3, PlayerPrefs.GetInt("SelectedLevel"));
        // Scene 0 is the level scene, the one Play.Level loads.
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void ALockedRoundOnlySaysSo()
    {
        Do("LevelSelection RoundClick 2");
        Assert.Contains("Round2 is locked", Output.ToString());
        Assert.DoesNotContain("analytics", Output.ToString());
        // The menu stays on scene 1 and nothing is stored for a locked round.
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(0, PlayerPrefs.GetInt("SelectedLevel"));
    }

    [Fact]
    public void TheMenuCameraDriftsAndReturnsAndTheZombieWalks()
    {
        Transform camera = Find("Main Camera").transform;
        GameObject zombie = Find("MenuZombie");
        Wait(15);
        // A precision of 0 compares rounded whole numbers: x is 30 after 15 s and back to 0 after
        // 30 s, with yaw 45 both times.
        Assert.Equal(30, camera.position.x, 0);
        Assert.Equal(45, camera.eulerAngles.y, 0);
        Wait(15);
        Assert.Equal(0, camera.position.x, 0);
        Assert.Equal(45, camera.eulerAngles.y, 0);
        Vector3 goal = zombie.GetComponent<UnityEngine.AI.NavMeshAgent>().destination;
        Assert.True(goal.magnitude <= 10 && goal.y == 0);
        Assert.Equal(0, Vector3.Distance(zombie.transform.position, goal), 2);
        Assert.True(zombie.GetComponent<Animation>().IsPlaying("walk"));
    }
}
