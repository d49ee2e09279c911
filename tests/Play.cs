using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the example's host from its first scene in a fresh working directory, so that each test
/// starts as a first run on a new phone, and captures what it prints.
/// </summary>
public abstract class Play : IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;
    readonly string workingDirectory = Directory.GetCurrentDirectory();
    readonly string phone = Directory.CreateTempSubdirectory("cards").FullName;
    protected Host host;

    protected Play()
    {
        Directory.SetCurrentDirectory(phone);
        Console.SetOut(output);
        Restart();
    }

    /// <summary>Starts the app again on the same phone.</summary>
    protected void Restart() => host = new Host(null);

    /// <summary>Carries out the commands and returns what they printed.</summary>
    protected string Run(params string[] commands)
    {
        int from = output.GetStringBuilder().Length;
        foreach (string command in commands) host.Execute(command);
        return output.ToString().Substring(from);
    }

    /// <summary>Waits out the splash screen.</summary>
    protected void ToHome()
    {
        Run("wait 4.4");
        Assert.Equal("Home", Engine.activeScene);
    }

    /// <summary>The component T of the object, active or not, that has one and bears the name.</summary>
    protected static T Find<T>(string name) => Engine.Roots.SelectMany(Tree).Select(g => g.GetComponent<T>())
        .Single(c => c != null && ((Component)(object)c).name == name);

    static IEnumerable<GameObject> Tree(GameObject go) =>
        new[] { go }.Concat(Enumerable.Range(0, go.transform.childCount).SelectMany(i => Tree(go.transform.GetChild(i).gameObject)));

    public void Dispose()
    {
        Console.SetOut(console);
        Directory.SetCurrentDirectory(workingDirectory);
        Directory.Delete(phone, true);
    }
}
