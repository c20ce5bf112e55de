/*
 * Checks level setup and flow: which level script runs, which enemies each level sends and when,
 * the area-completed pause, a team mode that moves the player and brings allies and a monster, and
 * a key and wall that start a spawner. Enemies counts objects tagged Enemy, and DestroyEnemies
 * removes them so that an area counts as cleared.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class LevelTests : Play
{
    [Fact]
    public void TheSelectedLevelsScriptStartsWithTheSoundAndASkybox()
    {
        // Both values are set away from what a level start gives, so the asserts below show that
        // the start resets them.
        ButtonClicks.isRunBtnPressed = false;
        AudioListener.volume = 0.3f;
        Level(3);
        Wait(0.1f);
        // Exactly one of the level scripts on the handler may be enabled, and it must be
        // LevelThree.
        MonoBehaviour[] levels = Program.LevelScripts.Select(n => (MonoBehaviour)Handler.GetComponent(n)).ToArray();
        Assert.Equal(new[] { "LevelThree" }, levels.Where(l => l.enabled).Select(l => l.GetType().Name));
        Assert.Equal(1, AudioListener.volume);
        Assert.Contains(RenderSettings.skybox.name, new[] { "SkyDay", "SkyNight" });
        Assert.True(ButtonClicks.isRunBtnPressed);
    }

    [Fact]
    public void EachLevelSendsItsWave()
    {
        // Level: enemies, seconds apart, and whether the door and the arrow show.
        var waves = new (int level, int count, float apart, bool door, bool arrow)[]
        {
            (1, 4, 2, false, false), (2, 2, 7, false, false), (3, 3, 7, false, false), (4, 2, 4, false, false),
            (5, 3, 4, false, false), (6, 5, 4, true, false), (7, 6, 5, false, false), (8, 7, 4, false, false),
            (9, 7, 4, false, false), (10, 8, 4, false, false), (11, 7, 4, true, false), (12, 6, 4, false, false),
            (13, 7, 4, false, true), (14, 5, 3, true, true), (15, 0, 1, false, false), (16, 0, 1, false, false),
        };
        // For each level the first enemy must be out by 0.1 s, with one more every apart seconds.
        // For level 1 (4 enemies, 2 s apart) the checks fall at 0.1 s with 1 enemy, 5.9 s with 3
        // and 6.2 s with all 4.
        foreach (var wave in waves)
        {
            Level(wave.level);
            Host.Run(0.1f, 0.1f);
            Assert.Equal(wave.count > 0, Find("LevelData" + wave.level) != null);
            Assert.Equal(wave.door, Find("Door") != null && Find("DoorParticle") != null);
            Assert.Equal(wave.arrow, Find("Arrow") != null);
            // Min and Max keep the expected counts at 0 for levels that send no enemies.
            Assert.Equal(System.Math.Min(wave.count, 1), Enemies());
            Host.Run(wave.apart * (wave.count - 1) - 0.2f, 0.1f);
            Assert.Equal(System.Math.Max(wave.count - 1, 0), Enemies());
            Host.Run(0.3f, 0.1f);
            Assert.True(wave.count == Enemies(), "level " + wave.level);
        }
    }

    static int Enemies() => GameObject.FindGameObjectsWithTag("Enemy").Length;

    static void DestroyEnemies()
    {
        foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("Enemy")) Object.Destroy(enemy);
    }

    [Fact]
    public void AClearedAreaStopsTimeUntilContinue()
    {
        Level(4);
        Do("LevelHandler Play");
        // Level 4's two enemies are both out by 4.5 s. After they are destroyed, the panel must
        // show between 2.4 and 2.6 s later and stop time.
        Wait(4.5f);
        DestroyEnemies();
        Wait(2.4f);
        Assert.Null(Find("areaCompletedPanel"));
        Wait(0.2f);
        Assert.NotNull(Find("areaCompletedPanel"));
        Assert.Null(Find("HudPanel"));
        Assert.Equal(0, Time.timeScale);
        Do("LevelHandler Continue");
        Assert.Equal(1, Time.timeScale);
        Assert.NotNull(Find("HudPanel"));
        Assert.Null(Find("areaCompletedPanel"));
    }

    [Fact]
    public void AnAreaIsClearedOnlyOnceItsLastAlienHasCome()
    {
        // The last alien comes at 7 s on level 2 (2 enemies, 7 s apart) and at 25 s on level 7 (6
        // enemies, 5 s apart), as in the wave table.
        foreach (var (level, last) in new[] { (2, 7f), (7, 25f) })
        {
            Level(level);
            Do("LevelHandler Play");
            Wait(5.5f);
            DestroyEnemies();
            Wait(3);
            Assert.Null(Find("areaCompletedPanel"));
            // Clearing at 5.5 s is too early because the last alien has not come yet. The second
            // clearing, at last plus 2.5 s (9.5 s on level 2), must bring the panel within 3.1 s.
            Wait(last - 6);
            DestroyEnemies();
            Wait(3.1f);
            Assert.NotNull(Find("areaCompletedPanel"));
        }
    }

    [Fact]
    public void ATeamModeBringsTheChosenAlliesAndTheMonsterAndEachAllyHasABar()
    {
        Level(15);
        // Going to z 42 and then z 60 must start the team mode. It removes Wall6, puts the player
        // at (0, 0, -5) and places the two chosen allies on their marks.
        Find("Player").transform.position = new Vector3(0, 0, 42);
        Wait(0.1f);
        Find("Player").transform.position = new Vector3(0, 0, 60);
        Wait(0.1f);
        Assert.Null(Find("Wall6"));
        Assert.Equal(new Vector3(0, 0, -5).ToString(), Find("Player").transform.position.ToString());
        GameObject first = Find("ToonSoldier2(Clone)"), second = Find("ToonSoldier3(Clone)");
        Assert.Equal(Find("AllyPos1").transform.position.ToString(), first.transform.position.ToString());
        Assert.Equal(Find("AllyPos2").transform.position.ToString(), second.transform.position.ToString());
        Assert.NotNull(Find("Monster"));
        Assert.Null(Find("NextButton"));
        Assert.NotNull(Find("ModeData4"));
        Wait(1.3f);
        Assert.False(first.GetComponent<NavMeshAgent>().enabled);
        Wait(0.2f);
        Assert.True(first.GetComponent<NavMeshAgent>().enabled && second.GetComponent<NavMeshAgent>().enabled);
        Wait(0.6f);
        first.GetComponent<Collegue_Health>().Damage();
        // There are four bars here, not the six in the ally tests, and one hit must lower exactly
        // one of them to 0.9.
        Assert.Equal(4, GameObject.FindGameObjectsWithTag("healthBarUI").Length);
        Assert.Single(Enumerable.Range(1, 8), i => Bar(i) == 0.9f);
    }

    [Fact]
    public void AWallStartsItsScriptAndOnlyThePlayerTakesTheKey()
    {
        Level(15);
        // The force is fetched first because Find cannot reach the key once the player has taken
        // it.
        ConstantForce lift = Find("Key").GetComponent<ConstantForce>();
        Spawn("ToonSoldier1", Find("Key").transform.position);
        Wait(0.1f);
        Assert.NotNull(Find("Key"));
        Find("Player").transform.position = new Vector3(4, 0, 8);
        Wait(0.1f);
        Assert.Null(Find("Key"));
        Assert.True(lift.enabled);
        Find("Player").transform.position = new Vector3(0, 0, 30);
        Wait(0.1f);
        Assert.Null(Find("Wall1"));
        Assert.True(Handler.GetComponent<AlienSpawnerLevel5>().enabled);
        Assert.Single(GameObject.FindGameObjectsWithTag("Enemy"));
    }
}
