// Stand-in for the Unity engine: a plain replacement that runs the project's scripts without Unity.
// Objects, GameObjects, components, transforms and behaviours with their coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        /// <summary>A destroyed object tests false, as in Unity.</summary>
        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

        /// <summary>Destroys a GameObject at the end of the frame.</summary>
        public static void Destroy(GameObject obj) => Engine.DestroyLater(obj);

        public static void DestroyImmediate(GameObject obj) => Engine.DestroyNow(obj);

        /// <summary>Keeps the root of the target's GameObject across scene loads.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            while (go.transform.parent != null) go = go.transform.parent.gameObject;
            go.keep = true;
        }

        /// <summary>The stand-in's description of the object's state, printed by the start.</summary>
        public override string ToString() => GetType().Name;
    }

    public sealed class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        internal bool keep;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
            transform = Attach(new Transform());
            Engine.roots.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (was != activeInHierarchy) Engine.ActivationChanged(this, !was);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = Attach(new T());
            if (activeInHierarchy && !Engine.loading) Engine.Activate(c);
            return c;
        }

        T Attach<T>(T c) where T : Component
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>Finds an active object by name.</summary>
        public static GameObject Find(string name) => Engine.All().FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        /// <summary>
        /// A tag that no object has gives null in this stub, and so does a tag that was never
        /// defined, whereas Unity throws for a tag missing from its tag list.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.All().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>Advances the component's own clock once a frame while it is active.</summary>
        internal virtual void Tick(float deltaTime, float unscaledDeltaTime) { }

        /// <summary>Called when the component's object becomes active.</summary>
        internal virtual void OnActivated() { }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Here this is a plain field, so turning it off or on calls no OnDisable or OnEnable,
        /// which Unity would call; Animation.Tick stops its clock while it is false.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>Runs the routine up to its first yield now, then resumes it after Update.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine(this, routine);
            if (!gameObject.activeInHierarchy)
            {
                Debug.Log("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                co.done = true;
                return co;
            }
            coroutines.Add(co);
            co.Step();
            return co;
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine co in coroutines) co.done = true;
            coroutines.Clear();
        }

        public override string ToString() => enabled ? GetType().Name : GetType().Name + " (disabled)";
    }

    public sealed class Coroutine : YieldInstruction
    {
        readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object waitingOn;
        int yieldedFrame;
        float until;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        internal bool WaitsForEndOfFrame => waitingOn is WaitForEndOfFrame;

        internal bool Ready(bool endOfFrame)
        {
            if (done || owner.destroyed) return false;
            if (endOfFrame) return WaitsForEndOfFrame;
            switch (waitingOn)
            {
                case null: return Time.frameCount > yieldedFrame;
                case WaitForSeconds w: return Time.frameCount > yieldedFrame && Time.time >= until;
                case AsyncOperation op: return op.isDone;
                // Any other yielded value besides WaitForEndOfFrame never resumes the routine
                // here. That includes a Coroutine returned by StartCoroutine, which Unity would
                // wait on until it ends. An IEnumerator never reaches this check, because Step
                // runs it as a nested routine.
                default: return false;
            }
        }

        internal void Step()
        {
            while (stack.Count > 0)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    break;
                }
                if (!more)
                {
                    stack.Pop();
                    continue;
                }
                if (top.Current is IEnumerator nested)
                {
                    stack.Push(nested);
                    continue;
                }
                waitingOn = top.Current;
                yieldedFrame = Time.frameCount;
                if (waitingOn is WaitForSeconds w) until = Time.time + w.seconds;
                return;
            }
            done = true;
            owner.coroutines.Remove(this);
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    /// <summary>A yield that a coroutine steps through as a nested routine while keepWaiting holds.</summary>
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public void Reset() { }
    }

    public enum Space { World, Self }

    public class Transform : Component
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();
        Quaternion rotationValue = Quaternion.identity;
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        public Quaternion localRotation { get => rotationValue; set => rotationValue = value.Normalized(); }
        public Transform parent => parentTransform;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform p)
        {
            // This keeps localPosition, localRotation and localScale, so the object's world pose
            // changes with its new parent; Unity's SetParent(p) keeps the world pose by default
            // and adjusts the local values.
            Detach();
            parentTransform = p;
            if (p != null) p.children.Add(this);
            else Engine.roots.Add(gameObject);
        }

        internal void Detach()
        {
            if (parentTransform != null) parentTransform.children.Remove(this);
            else Engine.roots.Remove(gameObject);
        }

        public Quaternion rotation => parent == null ? localRotation : parent.rotation * localRotation;
        public Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);
        public Vector3 position => parent == null ? localPosition : parent.position + parent.rotation * Vector3.Scale(parent.lossyScale, localPosition);

        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self) => Turn(Quaternion.Euler(eulers), relativeTo);

        public void Rotate(Vector3 axis, float angle, Space relativeTo = Space.Self) => Turn(Quaternion.AngleAxis(angle, axis), relativeTo);

        void Turn(Quaternion q, Space relativeTo)
        {
            if (relativeTo == Space.Self) localRotation = localRotation * q;
            else localRotation = localRotation * Quaternion.Inverse(rotation) * q * rotation;
        }

        public override string ToString()
        {
            var parts = new List<string>();
            if (localPosition != Vector3.zero) parts.Add("position " + localPosition);
            Vector3 e = localRotation.eulerAngles;
            if (e != Vector3.zero) parts.Add("rotation " + e);
            if (localScale != Vector3.one) parts.Add("scale " + localScale);
            return string.Join(", ", parts);
        }
    }

    public class RectTransform : Transform { }
}
