using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Vuforia;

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
        Engine.AddScene("Register", Register);
        Engine.AddScene("Unregister", Unregister);
        Engine.AddScene("Quiz", Quiz);
        Engine.AddScene("Loading", Loading);
        Engine.AddScene("Serial", Serial);
        Engine.AddScene("ARScene", ARScene);
        Engine.AddScene("Information", Information);
        Engine.AddScene("Gallery", Gallery);
        Engine.AddScene("SoundQuiz", SoundQuiz);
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

    static void Register()
    {
        Text message = Label("Message", null);
        GameObject spinner = Obj("Spinner", message.gameObject, false);
        GameObject loadingCanvas = Loader("LoadingCanvas", "Home");
        GameObject serial = Obj("Serial");
        Add<InputField>(serial);
        Button register = Btn("Register", null);
        Add<Loading>(spinner, c => c.btn = register);
        Add<Spinning>(spinner);
        IMEI_Checker checker = Add<IMEI_Checker>(serial, c =>
        {
            c.btn = register;
            c.txt = message;
            c.LoadingCanvas = loadingCanvas;
            c.LoginURL = licence + "/Imei/retrieval.php";
        });
        register.onClick.AddListener(checker.OnPress);
        register.onClick.AddListener(() => spinner.SetActive(true));
        register.onClick.AddListener(() => register.interactable = false);
        Btn<Text_off>("Close", null, c => c.on_close, c => c.txt = message);
        Add<Back_escape>(Obj("Escape"), c => c.Loaded = "Home");
    }

    static void Unregister()
    {
        Text message = Label("Message", null);
        GameObject serial = Obj("Serial");
        Add<InputField>(serial);
        Button unregister = Btn("Unregister", null);
        Unregister screen = Add<Unregister>(serial, c =>
        {
            c.txt = message;
            c.btn1 = unregister;
            c.LoginURL = licence + "/Imei/Unregister.php";
        });
        unregister.onClick.AddListener(screen.OnPress);
        unregister.onClick.AddListener(() => unregister.interactable = false);
        Add<Back>(Obj("Back"), c => c.Loaded = "Home");
    }

    static void Quiz()
    {
        GameObject panel = Obj("PausePanel");
        Anim(panel, "QuizExit", "QuizResume");
        QuizEscape escape = Add<QuizEscape>(panel, c => c.Loaded = "Home");
        Btn("Resume", panel, escape.resume);
        Btn("Close", panel, escape.OnCloseQuiz);
    }

    static void Loading()
    {
        Image rotator = Add<Image>(Obj("Rotator"));
        Add<Spinning>(Obj("Spinner"));
        Add<Loading_Ui_Manager>(Obj("Loading_Ui_Manager"), c => { c.rotator = rotator; c.scene = "Information"; });
    }

    static void Serial()
    {
        GameObject serial = Obj("Serial");
        Add<InputField>(serial);
        Add<SerialChecker>(serial);
        Add<error>(Obj("Escape"), c => { c.change = "5"; c.Loaded = "Home"; });
    }

    static void ARScene()
    {
        GameObject camera = Obj("ARCamera");
        camera.tag = "MainCamera";
        Add<Camera>(camera);
        Add<Camera_Focus>(camera);
        Add<Interface>(camera);
        Add<EventSystem>(Obj("EventSystem"));

        GameObject objectMove = Obj("ObjectMove");
        Object_move move = Add<Object_move>(objectMove);
        Audio(objectMove, Clip("in-game music", 30), true, false);
        Add<InGameMusic>(objectMove);
        Animation_Touch alligator = Card("Card_A", objectMove, "A", "Alligator", 3, "idle", "anim1", "anim2", "anim3");
        alligator.rot = true;
        Add<Pinch_Scale>(alligator.gameObject);
        GameObject water = Obj("Water", alligator.transform.parent.gameObject);
        Renderer surface = Add<Renderer>(water);
        Add<Texture_Scroll>(water, c => { c.rend = surface; c.scrollSpeed = 0.5f; c.down = true; });
        Animation_Touch bird = Card("Card_B", objectMove, "O", "Owl", 1, "idle", "fly");
        bird.j = true;
        bird.transform.localRotation = Quaternion.Euler(new Vector3(0, 180, 0));
        Add<Flying_Circle>(bird.gameObject);

        GameObject canvas = Obj("Canvas");
        GameObject side = Obj("SidePanel");
        Animation slide = Anim(side, "Side_Panel", "Panel_2");
        slide.clip = slide.GetClip("Panel_2");
        Panel_Animation panel = Add<Panel_Animation>(side, c => c.user = objectMove);
        move.ARCamera = camera;
        move.cnvas = canvas;
        move.scrnshot = Clip("shutter", 0.5f);
        move.Prev_Btn = Btn("Prev", canvas, move.previous).gameObject;
        move.Next_Btn = Btn("Next", canvas, move.next).gameObject;
        move.Sond_Btn = Btn("Sound", canvas, move.Audio_Play).gameObject;
        move.Anim_Btn = Btn("Anim", canvas, panel.OnPress).gameObject;
        move.Rott_Btn = Btn("Rotate", canvas, move.Rotate).gameObject;
        Button capture = Btn("Capture", canvas, move.ScreenShot);
        Audio(capture.gameObject, null);
        capture.onClick.AddListener(Add<ScreenShot>(capture.gameObject, c => c.sound = Clip("shutter", 0.5f)).OnPress);
        move.cptur = capture.gameObject;
        Btn("Home", canvas, () => move.OnSceneChange("Home"));
        move.Anim1_Btn = Btn("Anim1", side, panel.OnPress1).gameObject;
        move.Anim2_Btn = Btn("Anim2", side, panel.OnPress2).gameObject;
        move.Anim3_Btn = Btn("Anim3", side, panel.OnPress3).gameObject;

        GameObject tutorialObject = Obj("Tutorial");
        GameObject tutorialPanel = Obj("TutorialPanel", tutorialObject);
        GameObject pages = Obj("Pages", tutorialPanel);
        Obj("Page1", pages);
        Obj("Page2", pages, false);
        Obj("Page3", pages, false);
        Tutorial tutorial = Add<Tutorial>(tutorialObject, c => { c.tutorial = tutorialPanel; c.Parent = pages; });
        Btn("Next", tutorialPanel, tutorial.next);
        Btn("Prev", tutorialPanel, tutorial.previous);
        Btn("Close", tutorialPanel, tutorial.close);

        GameObject settings = Obj("SettingsPanel");
        Anim(settings, "Wind_Settings", "Wind_Settings_Off");
        error escape = Add<error>(settings, c => { c.change = "4"; c.Loaded = "Home"; });
        Btn("Resume", settings, escape.resumeSoundQuiz);
        Btn("Quit", settings, escape.OnClose);
        Btn("TutorialOn", settings, tutorial.TutOn);
    }

    /// <summary>
    /// A card the camera can see: child 0 its Dummy holding the Model, child 1 its Light. The
    /// Model's settings name its clips, and its sounds are named after the letter and animal.
    /// </summary>
    static Animation_Touch Card(string name, GameObject user, string letter, string animal, int animAvail, params string[] clips)
    {
        GameObject card = Obj(name);
        card.tag = "target_image";
        Add<TrackableBehaviour>(card);
        Add<Target_Tracking>(card, c => c.user = user);
        GameObject dummy = Obj("Dummy", card, false);
        Anim(dummy, "revolve");
        GameObject model = Obj("Model", dummy, false);
        Obj("Light", card, false);
        Anim(model, clips);
        Audio(model, null);
        Add<SphereCollider>(model);
        return Add<Animation_Touch>(model, c =>
        {
            c.animAvail = animAvail;
            c.default_anim = clips[0];
            c.Anim1 = clips[1];
            c.Anim2 = clips.ElementAtOrDefault(2);
            c.Anim3 = clips.ElementAtOrDefault(3);
            c.animDefSound = Clip(animal + " sound");
            c.alphabet = Clip("letter " + letter);
            c.animalName = Clip("name " + animal);
            c.animSound1 = Clip(animal + " sound 1");
            c.animSound2 = Clip(animal + " sound 2");
            c.animSound3 = Clip(animal + " sound 3");
        });
    }

    static readonly string[] animals =
    {
        "Alligator", "Bat", "Camel", "Dog", "Elephant", "Flamingo", "Giraffe", "Horse", "Impala", "JellyFish", "Kangaroo", "Lion", "Monkey",
        "Narwal", "Owl", "Panda", "Quail", "Rhinoceros", "Spider", "Tyrannosaurus", "Urial", "Vulture", "Whale", "X-Ray Fish", "Yak", "Zebra",
    };

    static void Information()
    {
        GameObject camera = Obj("Camera");
        camera.tag = "MainCamera";
        Add<Camera>(camera);
        Add<EventSystem>(Obj("EventSystem"));
        Audio(Obj("MusicSource"), Clip("information music", 30), true);
        Add<error>(Obj("Escape"), c => { c.change = "2"; c.Loaded = "Home"; });

        GameObject canvas = Obj("Canvas");
        information_manager manager = Add<information_manager>(Obj("ScriptManager"));
        manager.Animal_name_description = Label("Text", Obj("Name", canvas));
        manager.Colour_description = Label("Text", manager.Colour = Obj("Colour", canvas, false));
        manager.Size_description = Label("Text", manager.Size = Obj("Size", canvas, false));
        manager.Weight_description = Label("Text", manager.Weight = Obj("Weight", canvas, false));
        manager.Description_description = Label("Text", manager.Description = Obj("Description", canvas, false));
        Btn("Next", canvas, manager.next);
        Btn("Back", canvas, manager.back);
        Btn<Information_Uimanager>("Home", canvas, c => c.home);
        manager.Models = animals.Select((animal, i) =>
        {
            GameObject model = Obj(animal, null, false);
            model.transform.localPosition = new Vector3(0, 0, 5);
            Audio(model, Clip(animal + " sound", 3));
            Anim(model, "idle", "tap");
            Add<SphereCollider>(model, c => c.radius = 1);
            if (i % 2 == 0) Add<rotator>(model, c => { c.abc = "tap"; c.soundeffect = Clip(animal + " tap sound"); });
            else Add<rotate2>(model, c => { c.abc = "tap"; c.soundeffect = Clip(animal + " tap sound"); });
            return model;
        }).ToArray();
    }

    static void Gallery()
    {
        GameObject canvas = Obj("Canvas");
        GameObject large = Obj("Large", canvas, false);
        Add<RawImage>(large);
        Add<Button>(large);
        Large_Image manager = Add<Large_Image>(Obj("GalleryManager"), c => c.th = large);
        for (int k = 0; k <= 20; k++)
        {
            int slot = k;
            Button image = Btn("Image (" + slot + ")", canvas, () => manager.OnPress("Image (" + slot + ")"), () => manager.OnPress2(slot));
            Add<RawImage>(image.gameObject);
            Add<ImageGets>(image.gameObject);
        }
        Btn("Delete", large, manager.Delete);
        Btn("Close", large, manager.OnClose);
        SceneButton("Home", canvas, "Home");

        GameObject settings = Obj("SettingsPanel");
        Anim(settings, "Wind_Settings", "Wind_Settings_Off");
        error escape = Add<error>(settings, c => c.change = "1");
        Btn("Resume", settings, escape.resume);
        Btn("Quit", settings, escape.OnClose);
    }

    static void SoundQuiz()
    {
        Audio(Obj("MusicSource"), Clip("quiz music", 30), true, false);
        GameObject panel = Obj("PausePanel");
        Anim(panel, "QuizExit", "QuizResume", "Wind_Settings_Off");
        error escape = Add<error>(panel, c => { c.change = "3"; c.Loaded = "Home"; });
        Btn("Resume", panel, escape.resume1);
        Btn("Close", panel, escape.OnCloseQuiz1);
        Btn("Home", panel, escape.OnCloseQuizSound);
    }
}
