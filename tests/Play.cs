using System;
using System.IO;
using UnityEngine;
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
    }

    public void Dispose() => Console.SetOut(console);

    /// <summary>Runs the start's commands, one a line.</summary>
    protected static void Do(params string[] commands)
    {
        foreach (string command in commands) Program.Command(command);
    }

    protected static GameObject Find(string name) => GameObject.Find(name);
}
