// Stand-in for the Unity engine's UI (UnityEngine.UI, UnityEngine.Events, UnityEngine.EventSystems):
// the values the scripts set and read; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour { }
}

namespace UnityEngine
{
    public class Canvas : Behaviour
    {
        public int sortingOrder;
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = new Color(1, 1, 1);
        // The fade is only drawn: the colour takes its final alpha at once.
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) => color.a = alpha;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        float fill = 1f;
        public Sprite sprite;
        public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable { }

    public class Slider : Selectable
    {
        float current;
        public float minValue, maxValue = 1f;
        public float value
        {
            get => Mathf.Clamp(current, minValue, maxValue);
            set => current = Mathf.Clamp(value, minValue, maxValue);
        }
    }

    public class Scrollbar : Selectable
    {
        float current;
        public float value { get => current; set => current = Mathf.Clamp01(value); }
    }
}
