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

    /// <summary>Starts the app again on the same phone, its licence server the stand-in unless named.</summary>
    protected void Restart(string licence = null) => host = new Host(licence ?? LicenceServer.Start());

    /// <summary>Carries out the commands and returns what they printed.</summary>
    protected string Run(params string[] commands)
    {
        int from = output.GetStringBuilder().Length;
        foreach (string command in commands) host.Execute(command);
        return output.ToString().Substring(from);
    }

    /// <summary>Runs frames until the condition holds, failing after ten seconds.</summary>
    protected void Until(Func<bool> condition)
    {
        var clock = System.Diagnostics.Stopwatch.StartNew();
        while (!condition())
        {
            Assert.True(clock.Elapsed.TotalSeconds < 10, "timed out");
            Engine.Frame();
        }
    }

    /// <summary>Waits out the splash screen.</summary>
    protected void ToHome()
    {
        Run("wait 4.4");
        Assert.Equal("Home", Engine.activeScene);
    }

    /// <summary>Opens the card screen on a phone that is registered already: tries begin behind the check.</summary>
    protected void ToARScene()
    {
        ToHome();
        PlayerPrefs.SetInt("X", 1);
        PlayerPrefs.Save();
        Run("tap Start", "type Serial abcde", "wait 0.2");
        Assert.Equal("ARScene", Engine.activeScene);
    }

    /// <summary>Escape slides a panel in and time stops once it is in; Escape resumes, and so does Resume.</summary>
    protected void EscapePausesOnceThePanelIsInUntilEscapeOrResume()
    {
        Run("key escape", "wait 0.5");
        Assert.Equal(1, Time.timeScale);
        Run("wait 0.7");
        Assert.Equal(0, Time.timeScale);
        Run("key escape");
        Assert.Equal(1, Time.timeScale);
        Run("wait 1.1", "key escape", "wait 1.2", "tap Resume");
        Assert.Equal(1, Time.timeScale);
    }

    /// <summary>The component T of the object, active or not, that has one and bears the name.</summary>
    protected static T Find<T>(string name) => Engine.Roots.SelectMany(Tree).Select(g => g.GetComponent<T>())
        .Single(c => c != null && ((Component)(object)c).name == name);

    /// <summary>The object at a path from a root, as Root/Child/Grandchild.</summary>
    protected static GameObject At(string path)
    {
        string[] names = path.Split('/');
        Transform t = Engine.Roots.Single(r => r.name == names[0]).transform;
        foreach (string name in names.Skip(1))
            t = Enumerable.Range(0, t.childCount).Select(t.GetChild).Single(c => c.name == name);
        return t.gameObject;
    }

    static IEnumerable<GameObject> Tree(GameObject go) =>
        new[] { go }.Concat(Enumerable.Range(0, go.transform.childCount).SelectMany(i => Tree(go.transform.GetChild(i).gameObject)));

    public void Dispose()
    {
        Console.SetOut(console);
        Directory.SetCurrentDirectory(workingDirectory);
        Directory.Delete(phone, true);
    }
}
