// Stand-in for the Unity engine: a plain replacement that runs the project's scripts without Unity.
// UI components as state, button events, and the event system.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> calls = new List<UnityAction>();

        public void AddListener(UnityAction call) => calls.Add(call);

        public void Invoke()
        {
            // A listener added during Invoke throws here, because the list changes under the loop;
            // Unity allows it.
            foreach (UnityAction call in calls) call();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";

        public override string ToString() => "Text \"" + text.Replace("\n", "\\n") + "\"";
    }

    public class InputField : MonoBehaviour
    {
        public string text = "";

        public override string ToString() => "InputField \"" + text + "\"";
    }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent : UnityEvent { }

        public override string ToString() => interactable ? "Button" : "Button (not interactable)";
    }

    public class Image : MonoBehaviour
    {
        public float fillAmount = 1;

        public override string ToString() => "Image fill " + Vector3.Format(fillAmount);
    }

    public class RawImage : MonoBehaviour
    {
        public Texture texture;
        public Color color = Color.white;

        public override string ToString() => "RawImage " + (texture == null ? "no texture" : "texture " + texture) + (color.a == 0 ? ", clear" : "");
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current;

        void Awake() => current = this;

        void OnDestroy()
        {
            if (current == this) current = null;
        }

        /// <summary>With no renderer there is no laid-out UI under a finger.</summary>
        public bool IsPointerOverGameObject(int pointerId) => false;
    }
}
