using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Vuforia;

/// <summary>
/// Does the host's part for the project's scripts: registers the build list, loads the first
/// scene, runs the frames and carries out the typed commands.
/// </summary>
public class Host
{
    readonly TextWriter output = Console.Out;
    public bool quit;

    public Host(string licenceUrl)
    {
        Engine.Reset();
        CameraDevice.Instance.SetFocusMode(CameraDevice.FocusMode.FOCUS_MODE_NORMAL);
        Scenes.Register(licenceUrl);
        Engine.sceneLoaded += name => output.WriteLine("loaded scene " + name);
        Application.quitting += () => quit = true;
        Engine.Start(0);
    }

    public void Execute(string line)
    {
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        string rest = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "tap": Tap(rest); break;
            case "type": Type(rest); break;
            case "key" when rest == "escape": Input.PressKey(KeyCode.Escape); Engine.Frame(); break;
            case "touch": Touch(rest); break;
            case "see": Track(rest, TrackableBehaviour.Status.TRACKED); break;
            case "lose": Track(rest, TrackableBehaviour.Status.NO_POSE); break;
            case "wait": Wait(double.Parse(rest, CultureInfo.InvariantCulture)); break;
            case "show": Show(); break;
            case "prefs": Prefs(); break;
            default: output.WriteLine("unknown command: " + line); break;
        }
    }

    /// <summary>Runs frames for the given real seconds.</summary>
    void Wait(double seconds)
    {
        var clock = Stopwatch.StartNew();
        while (clock.Elapsed.TotalSeconds < seconds && !quit) Engine.Frame();
    }

    void Tap(string name)
    {
        Button button = Find<Button>(name);
        if (button == null) return;
        if (!button.gameObject.activeInHierarchy || !button.interactable)
            output.WriteLine("(" + name + " is " + (button.interactable ? "inactive" : "not interactable") + ": nothing happens)");
        Engine.Frame(() =>
        {
            if (button.gameObject.activeInHierarchy && button.interactable) button.onClick.Invoke();
        });
    }

    void Type(string rest)
    {
        string[] parts = rest.Split(' ', 2);
        InputField field = Find<InputField>(parts[0]);
        if (field == null) return;
        Engine.Frame(() => field.text = parts.Length > 1 ? parts[1] : "");
    }

    /// <summary>One or two fingers held for some frames, moving by their delta each frame, then lifted.</summary>
    void Touch(string rest)
    {
        float[] n = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
        int fingers = n.Length >= 8 ? 2 : 1;
        int frames = n.Length == fingers * 4 + 1 ? (int)n[fingers * 4] : 1;
        for (int f = 0; f < frames && !quit; f++)
        {
            Input.SetTouches(Enumerable.Range(0, fingers).Select(i => new UnityEngine.Touch
            {
                fingerId = i,
                position = new Vector2(n[i * 4] + f * n[i * 4 + 2], n[i * 4 + 1] + f * n[i * 4 + 3]),
                deltaPosition = new Vector2(n[i * 4 + 2], n[i * 4 + 3]),
            }).ToArray());
            Engine.Frame();
        }
        Input.SetTouches();
        Engine.Frame();
    }

    void Track(string name, TrackableBehaviour.Status status)
    {
        TrackableBehaviour card = Find<TrackableBehaviour>(name);
        Engine.Frame(() => card?.SetStatus(status));
    }

    static IEnumerable<(GameObject go, string path, int depth)> Walk(GameObject go, string parentPath, int depth)
    {
        string path = parentPath == null ? go.name : parentPath + "/" + go.name;
        yield return (go, path, depth);
        for (int i = 0; i < go.transform.childCount; i++)
            foreach (var child in Walk(go.transform.GetChild(i).gameObject, path, depth + 1)) yield return child;
    }

    static IEnumerable<(GameObject go, string path, int depth)> Everything() => Engine.Roots.ToList().SelectMany(r => Walk(r, null, 0));

    /// <summary>The one object with a T whose name, or the end of whose path, is given; active ones first.</summary>
    T Find<T>(string name) where T : Component
    {
        var found = Everything().Where(o => o.go.GetComponent<T>() != null && (o.path == name || o.path.EndsWith("/" + name))).ToList();
        if (found.Count > 1 && found.Any(o => o.go.activeInHierarchy)) found = found.Where(o => o.go.activeInHierarchy).ToList();
        if (found.Count == 1) return found[0].go.GetComponent<T>();
        output.WriteLine(found.Count == 0
            ? "no " + typeof(T).Name + " named " + name
            : name + " is ambiguous: " + string.Join(", ", found.Select(o => o.path)));
        return null;
    }

    void Show()
    {
        output.WriteLine("scene " + Engine.activeScene + ", time scale " + Time.timeScale);
        foreach (var (go, _, depth) in Everything().Where(o => o.go.activeInHierarchy))
        {
            var states = go.GetComponents<Component>().Select(c => c is Camera ? "Camera, focus " + CameraDevice.Instance.focusMode : c.ToString())
                .Where(s => s != "").ToList();
            if (go.tag != "Untagged") states.Add("tag " + go.tag);
            output.WriteLine(new string(' ', depth * 2) + go.name + (states.Count > 0 ? ": " + string.Join("; ", states) : ""));
        }
    }

    void Prefs()
    {
        if (!File.Exists(PlayerPrefs.path))
        {
            output.WriteLine("no prefs saved");
            return;
        }
        foreach (string[] f in File.ReadAllLines(PlayerPrefs.path).Select(l => l.Split('\t')))
            output.WriteLine(f[0] + " = " + (f[2].Length > 40 ? "(" + f[2].Length + " characters)" : f[2]));
    }
}
