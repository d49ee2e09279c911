using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The build list of ../shared/scenes.md, each scene built from the project's own classes and
/// wired as Unity's Inspector would. Clips and sounds last about a second.
/// </summary>
public static class Scenes
{
    static string licence;

    public static void Register(string licenceUrl)
    {
        licence = licenceUrl;
        Engine.AddScene("Splash", Splash);
        Engine.AddScene("Home", Home);
    }

    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    static T Add<T>(GameObject go, Action<T> setup = null) where T : Component, new()
    {
        T c = go.AddComponent<T>();
        setup?.Invoke(c);
        return c;
    }

    static Button Btn(string name, GameObject parent, params UnityAction[] calls)
    {
        Button button = Obj(name, parent).AddComponent<Button>();
        foreach (UnityAction call in calls) button.onClick.AddListener(call);
        return button;
    }

    /// <summary>A button whose own component T takes its click.</summary>
    static T Btn<T>(string name, GameObject parent, Func<T, UnityAction> call, Action<T> setup = null) where T : Component, new()
    {
        Button button = Btn(name, parent);
        T c = Add(button.gameObject, setup);
        button.onClick.AddListener(call(c));
        return c;
    }

    static void SceneButton(string name, GameObject parent, string scene) => Btn<Scene_Change>(name, parent, c => c.OnPress, c => c.Loaded = scene);

    static Text Label(string name, GameObject parent) => Obj(name, parent).AddComponent<Text>();

    /// <summary>An Animation with clips of a second each; the first is its default clip.</summary>
    static Animation Anim(GameObject go, params string[] clips)
    {
        var animation = go.AddComponent<Animation>();
        foreach (string clip in clips) animation.AddClip(new AnimationClip(clip, 1), clip);
        animation.clip = animation.GetClip(clips[0]);
        return animation;
    }

    static AudioClip Clip(string name, float seconds = 1) => AudioClip.Create(name, (int)(44100 * seconds), 1, 44100, false);

    static AudioSource Audio(GameObject go, AudioClip clip, bool loop = false, bool playOnAwake = true) =>
        Add<AudioSource>(go, a => { a.clip = clip; a.loop = loop; a.playOnAwake = playOnAwake; });

    /// <summary>An inactive overlay whose bar fills while NewLoadingScene loads the scene.</summary>
    static GameObject Loader(string name, string loaded)
    {
        GameObject go = Obj(name, null, false);
        Add<Canvas>(go);
        Image bar = Add<Image>(Obj("Bar", go));
        Add<NewLoadingScene>(go, c => { c.Loaded = loaded; c.img = bar; });
        return go;
    }

    static void Splash()
    {
        GameObject global = Obj("GlobalGameObject");
        Add<GlobalGameObject_Script>(global);
        Audio(global, Clip("background music", 30), true, false);
        Add<BgSound>(global);
        Add<FadeManager>(Obj("FadeManager"));
        GameObject canvas = Obj("Canvas");
        Add<CanvasGroup>(canvas);
        Add<SplashManager>(canvas);
    }

    static void Home()
    {
        GameObject canvas = Obj("Canvas");
        Text message = Label("Message", canvas);
        Btn<Not_register>("Start", canvas, c => c.press, c => { c.txt = message; c.scene = "Serial"; });
        SceneButton("Register", canvas, "Register");
        SceneButton("Unregister", canvas, "Unregister");
        SceneButton("Information", canvas, "Loading");
        GameObject galleryLoading = Loader("GalleryLoading", "Gallery");
        Btn("Gallery", canvas, () => galleryLoading.SetActive(true));
        Btn<new_scene_quiz_script>("Quiz", canvas, c => c.OnClick_Quiz);
        SceneButton("SoundQuiz", canvas, "SoundQuiz");

        GameObject settings = Obj("Settings");
        Anim(settings, "Wind_Settings", "Wind_Settings_Off");
        Panel_Toggle toggle = Add<Panel_Toggle>(settings);
        Btn("Settings", canvas, toggle.OnPress);
        Obj("Check", Btn<CheckMark>("Music", settings, c => c.OnPress).gameObject);
        Obj("Check", Btn<CheckMark2>("BgMusic", settings, c => c.OnPress).gameObject);
        Obj("Check", Btn<CheckMark3>("Tutorial", settings, c => c.OnPress).gameObject);
        Btn("Close", settings, toggle.OnClose);
        Btn<Application_Quit>("Quit", canvas, c => c.OnPress);

        GameObject exitPanel = Obj("ExitPanel");
        Anim(exitPanel, "Wind_Settings", "Wind_Settings_Off");
        Exit exit = Add<Exit>(exitPanel);
        Btn("Yes", exitPanel, exit.OnClose);
        Btn("No", exitPanel, exit.resume);
    }
}
