// Stand-in for the Unity engine's UI, events and event system (UnityEngine.UI, UnityEngine.Events,
// UnityEngine.EventSystems): graphics with colour, sprite and text, sliders, and event triggers.
// Not Unity's code; written from what the project's scripts call.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine
{
    /// <summary>Holds the alpha that Graphic.CrossFadeAlpha fades.</summary>
    public class CanvasRenderer : Component
    {
        float from = 1, to = 1, start, duration;

        internal void Fade(float alpha, float seconds)
        {
            from = GetAlpha();
            to = alpha;
            start = Time.time;
            duration = seconds;
        }

        public float GetAlpha() => duration <= 0 ? to : from + (to - from) * Mathf.Clamp01((Time.time - start) / duration);
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// CrossFadeAlpha drops its ignoreTimeScale argument, so a fade always follows Time.time; Unity
    /// runs the fade on unscaled time when that argument is true.
    /// </summary>
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
        public RectTransform rectTransform => transform as RectTransform;
        public CanvasRenderer canvasRenderer => GetComponent<CanvasRenderer>() ?? gameObject.AddComponent<CanvasRenderer>();

        /// <summary>Fades to the alpha over the duration, in scaled time.</summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) => canvasRenderer.Fade(alpha, duration);
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Slider : MonoBehaviour
    {
        float current;
        /// <summary>
        /// Clamps to 0..1 only: there is no minValue, maxValue or onValueChanged as on Unity's
        /// Slider. With Unity's default 0..1 range the stored value is the same.
        /// </summary>
        public float value { get => current; set => current = Mathf.Clamp01(value); }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => calls.Add(call);

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in calls.ToArray()) call(arg0);
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
        public bool used { get; private set; }
        public void Use() => used = true;
    }

    public class PointerEventData : BaseEventData
    {
        public Vector2 position;
    }

    /// <summary>
    /// Holds only four of Unity's trigger types, and their numbers differ from Unity's (PointerDown
    /// is 2 there, not 0).
    /// </summary>
    public enum EventTriggerType { PointerDown, PointerUp, Drag, EndDrag }

    public class EventTrigger : MonoBehaviour
    {
        public class TriggerEvent : UnityEvent<BaseEventData> { }

        public class Entry
        {
            public EventTriggerType eventID;
            public TriggerEvent callback = new TriggerEvent();
        }

        public List<Entry> triggers = new List<Entry>();
    }
}
