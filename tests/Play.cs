using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the start's scenes for a test, with the printed output captured.</summary>
public abstract class Play : IDisposable
{
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter Output = new StringWriter();

    protected Play()
    {
        Console.SetOut(Output);
        Program.Start();
        UnityEngine.Random.InitState(7);
    }

    public void Dispose() => Console.SetOut(console);

    /// <summary>Runs the start's commands, one a line.</summary>
    protected static void Do(params string[] commands)
    {
        foreach (string command in commands) Program.Command(command);
    }

    protected static void Wait(float seconds) => Host.Run(seconds);

    protected static GameObject Find(string name) => GameObject.Find(name);

    protected static GameObject Handler => Find("LevelHandler");

    /// <summary>The fill of the HUD's health bar i.</summary>
    protected static float Bar(int i) => Find("HealthBar" + i).GetComponent<Image>().fillAmount;

    protected static PlayerHealth Life => Find("Player").GetComponent<PlayerHealth>();

    /// <summary>The level scene, with SelectedLevel set as a chosen round sets it.</summary>
    protected static void Level(int level)
    {
        PlayerPrefs.SetInt("SelectedLevel", level);
        Application.LoadLevel(0);
    }

    /// <summary>A copy of one of the level's prefabs, as the level scripts make them.</summary>
    protected static GameObject Spawn(string prefab, Vector3 position, float turn = 0)
    {
        GameObject[] enemies = Handler.GetComponent<LevelOne>().aliens, allies = Handler.GetComponent<ButtonClicks>().allColleguePlayers;
        GameObject missile = enemies[5].GetComponent<SmileZo_Alien_AI>().firePoint.GetComponent<lineHandler>().bullet;
        GameObject blood = allies[0].GetComponent<Collegue_Health>().bloodSplatter;
        GameObject original = enemies.Concat(allies).Append(missile).Append(blood).First(p => p.name == prefab);
        return UnityEngine.Object.Instantiate(original, position, Quaternion.Euler(0, turn, 0));
    }
}
