// Plain stand-in for the Unity engine: the UI components (no rendering).
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Button : Behaviour
    {
        public Action onClick;

        /// A tap on the button: heard only while it is enabled and shown.
        public void Click()
        {
            if (enabled && gameObject.activeInHierarchy) onClick?.Invoke();
        }
    }
}
