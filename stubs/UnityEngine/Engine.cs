// Stand-in for the Unity engine: a plain replacement that runs the project's scripts without Unity.
// The player loop, scenes, time, the log and the application.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// What Unity's player does, driven by the host program: it keeps the build list of scenes,
    /// loads them, and runs the frames at about 30 a second.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly List<GameObject> toDestroy = new List<GameObject>();
        internal static readonly List<AsyncOperation> operations = new List<AsyncOperation>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static double lastFrame = -1;
        static int pendingScene = -1;
        internal static bool loading;
        internal static int loads;

        /// <summary>Raised with the scene's name each time a scene has loaded.</summary>
        public static event Action<string> sceneLoaded;

        public static string activeScene { get; private set; }

        /// <summary>The root objects of the loaded scene and of those kept across loads.</summary>
        public static IReadOnlyList<GameObject> Roots => roots;

        /// <summary>Adds a scene to the build list; its index is its place in the list.</summary>
        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        /// <summary>Destroys everything and forgets the build list, as a fresh start of the player.</summary>
        public static void Reset()
        {
            foreach (GameObject go in roots.ToList()) DestroyNow(go);
            scenes.Clear();
            operations.Clear();
            toDestroy.Clear();
            pendingScene = -1;
            sceneLoaded = null;
            activeScene = null;
            Time.Reset();
            Input.SetTouches();
            Input.EndFrame();
            Application.ResetEvents();
        }

        /// <summary>Loads the scene at once, as the player does with the first scene.</summary>
        public static void Start(int index)
        {
            pendingScene = index;
            LoadPending();
        }

        internal static int IndexOf(string name) => scenes.FindIndex(s => s.name == name);

        internal static void RequestLoad(int index, string asked)
        {
            // Unity logs this as an error with a longer message. This stub writes it through
            // Debug.Log, so it comes out as a plain line with only the first part of Unity's text.
            if (index < 0 || index >= scenes.Count)
                Debug.Log("Scene '" + asked + "' couldn't be loaded because it has not been added to the build settings");
            else
                pendingScene = index;
        }

        internal static IEnumerable<GameObject> All()
        {
            foreach (GameObject root in roots.ToList())
                foreach (GameObject go in Tree(root)) yield return go;
        }

        static IEnumerable<GameObject> Tree(GameObject go)
        {
            yield return go;
            for (int i = 0; i < go.transform.childCount; i++)
                foreach (GameObject child in Tree(go.transform.GetChild(i).gameObject)) yield return child;
        }

        static List<T> Active<T>() => All().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<T>()).ToList();

        /// <summary>
        /// Runs one frame: Start, the host's input (as the event system hands on a tap), Update,
        /// coroutines, the components' clocks, end of frame.
        /// </summary>
        public static void Frame(Action input = null)
        {
            double now = clock.Elapsed.TotalSeconds;
            if (lastFrame >= 0 && now - lastFrame < 1.0 / 30) Thread.Sleep(TimeSpan.FromSeconds(lastFrame + 1.0 / 30 - now));
            now = clock.Elapsed.TotalSeconds;
            Time.NextFrame(lastFrame < 0 ? 1f / 30 : (float)(now - lastFrame));
            lastFrame = now;

            foreach (MonoBehaviour b in Active<MonoBehaviour>())
                if (b.enabled && !b.started && !b.destroyed && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            try { input?.Invoke(); }
            catch (Exception e) { Debug.LogException(e); }
            foreach (MonoBehaviour b in Active<MonoBehaviour>())
                if (b.enabled && b.started && !b.destroyed && b.gameObject.activeInHierarchy) Send(b, "Update");
            Resume(false);
            foreach (Component c in Active<Component>()) c.Tick(Time.deltaTime, Time.unscaledDeltaTime);
            foreach (AsyncOperation op in operations.ToList()) op.NextFrame();
            Resume(true);
            Input.EndFrame();
            foreach (GameObject go in toDestroy.ToList()) DestroyNow(go);
            toDestroy.Clear();
            LoadPending();
        }

        static void Resume(bool endOfFrame)
        {
            foreach (MonoBehaviour b in All().SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList())
                foreach (Coroutine co in b.coroutines.ToList())
                    if (co.Ready(endOfFrame)) co.Step();
        }

        static void LoadPending()
        {
            if (pendingScene < 0) return;
            var (name, build) = scenes[pendingScene];
            pendingScene = -1;
            foreach (GameObject go in roots.Where(r => !r.keep).ToList()) DestroyNow(go);
            loading = true;
            try { build(); }
            finally { loading = false; }
            activeScene = name;
            loads++;
            foreach (GameObject go in All().Where(g => g.activeInHierarchy).ToList())
                foreach (Component c in go.GetComponents<Component>()) Activate(c);
            sceneLoaded?.Invoke(name);
        }

        internal static void Activate(Component c)
        {
            if (c is MonoBehaviour b && !b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            if (!c.destroyed) c.OnActivated();
        }

        internal static void ActivationChanged(GameObject go, bool active)
        {
            if (loading) return;
            foreach (GameObject g in Tree(go).Where(g => g.activeSelf).ToList())
                foreach (Component c in g.GetComponents<Component>())
                {
                    if (active && g.activeInHierarchy) Activate(c);
                    if (!active && c is MonoBehaviour b) b.coroutines.Clear();
                }
        }

        internal static void DestroyLater(GameObject go) => toDestroy.Add(go);

        internal static void DestroyNow(GameObject target)
        {
            if (!target) return;
            foreach (GameObject g in Tree(target).ToList())
            {
                foreach (Component c in g.GetComponents<Component>())
                {
                    if (c is MonoBehaviour b)
                    {
                        if (b.awoken) Send(b, "OnDestroy");
                        b.coroutines.Clear();
                    }
                    c.destroyed = true;
                }
                g.destroyed = true;
            }
            target.transform.Detach();
        }

        /// <summary>Calls one of Unity's messages (Awake, Start, Update, OnDestroy) if the script has it.</summary>
        static void Send(MonoBehaviour b, string message)
        {
            Type type = b.GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo method))
            {
                for (Type t = type; t != null && method == null; t = t.BaseType)
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                messages[(type, message)] = method;
            }
            if (method == null) return;
            try { method.Invoke(b, null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static int frameCount { get; private set; }

        internal static void NextFrame(float realSeconds)
        {
            unscaledDeltaTime = realSeconds;
            deltaTime = realSeconds * timeScale;
            time += deltaTime;
            frameCount++;
        }

        internal static void Reset()
        {
            timeScale = 1;
            deltaTime = unscaledDeltaTime = time = 0;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        /// <summary>
        /// Only the exception's type, its message and the method that threw are printed, on one
        /// line. Unity's log also carries the stack trace.
        /// </summary>
        public static void LogException(Exception e) =>
            Console.WriteLine(e.GetType().Name + ": " + e.Message + " (at " + e.TargetSite?.DeclaringType?.Name + "." + e.TargetSite?.Name + ")");
    }

    public static class Application
    {
        /// <summary>Raised by Quit; the host ends the run.</summary>
        public static event Action quitting;

        internal static void ResetEvents() => quitting = null;

        /// <summary>A phone's app data folder, laid out under the working directory.</summary>
        public static string persistentDataPath =>
            Path.Combine(Directory.GetCurrentDirectory(), "storage/emulated/0/Android/data/com.example.animalcards/files");

        public static void Quit()
        {
            PlayerPrefs.Save();
            quitting?.Invoke();
        }

        public static void LoadLevel(string name) => SceneManager.LoadScene(name);

        /// <summary>Every scene of the build list is on the device, so its stream progress is 1.</summary>
        public static float GetStreamProgressForLevel(string levelName) => Engine.IndexOf(levelName) >= 0 ? 1f : 0f;

        /// <summary>Writes the screen as a PNG; with no renderer the screen is blank.</summary>
        public static void CaptureScreenshot(string filename, int superSize)
        {
            int width = Screen.width * Math.Max(1, superSize), height = Screen.height * Math.Max(1, superSize);
            File.WriteAllBytes(Path.GetFullPath(Path.Combine(persistentDataPath, filename)), Png.Encode(width, height, new byte[width * height * 4]));
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed at 1280 by 720 in this stub, whatever the host is. Unity reports the
        /// device's current screen size.
        /// </summary>
        public static int width => 1280;
        public static int height => 720;
    }

    public class AsyncOperation : YieldInstruction
    {
        readonly int scene;
        readonly string asked;
        int frames;
        int loadsBefore;
        public bool allowSceneActivation = true;
        public float progress { get; private set; }
        public bool isDone { get; private set; }

        internal AsyncOperation(int scene, string asked)
        {
            this.scene = scene;
            this.asked = asked;
            Engine.operations.Add(this);
        }

        /// <summary>Reads the scene for four frames, then activates it and is done once it has loaded.</summary>
        internal void NextFrame()
        {
            frames++;
            // Reading always takes exactly four frames here, with progress at 0.225, 0.45, 0.675
            // and then 0.9. Unity's background load takes as long as the scene needs. As in Unity,
            // progress stops at 0.9 until the scene is activated.
            if (frames < 5) progress = 0.9f * frames / 4;
            else if (frames == 5 && allowSceneActivation)
            {
                loadsBefore = Engine.loads;
                Engine.RequestLoad(scene, asked);
            }
            else if (frames > 5 && Engine.loads > loadsBefore)
            {
                progress = 1;
                isDone = true;
                Engine.operations.Remove(this);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.RequestLoad(Engine.IndexOf(sceneName), sceneName);

        public static void LoadScene(int sceneBuildIndex) => Engine.RequestLoad(sceneBuildIndex, sceneBuildIndex.ToString());

        public static AsyncOperation LoadSceneAsync(string sceneName) => new AsyncOperation(Engine.IndexOf(sceneName), sceneName);
    }
}
