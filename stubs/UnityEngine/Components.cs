// Stand-in for the game engine's screen, GUI, device, audio, physics, rendering and UI types: not the engine,
// only the members that the game's scripts, the example and the tests call. There is no screen, device or
// speaker: a button is clicked through EngineHost.Click, and sounds and vibration leave a line in the output.
using System;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width
        {
            get { return 1280; }
        }

        public static int height
        {
            get { return 720; }
        }
    }

    public static class GUI
    {
        /// <summary>True in the frame in which the player clicks the button of that label.</summary>
        public static bool Button(Rect position, string text)
        {
            return EngineHost.clicked == text;
        }
    }

    public enum CursorLockMode
    {
        None,
        Locked,
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;

        public static CursorLockMode lockState { get; set; }
    }

    public enum AndroidActivityIndicatorStyle
    {
        DontShow = -1,
    }

    public static class Handheld
    {
        static AndroidActivityIndicatorStyle style;

        public static void Vibrate()
        {
            Debug.Log("(vibrate)");
        }

        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle indicatorStyle)
        {
            style = indicatorStyle;
        }

        public static void StartActivityIndicator()
        {
            if (style != AndroidActivityIndicatorStyle.DontShow)
                Debug.Log("(activity indicator)");
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Debug.Log("(sound " + (clip ? clip.name : "none") + " x" + volumeScale + " at " + gameObject.name + ")");
        }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1;

        public bool interactable { get; set; } = true;

        public bool blocksRaycasts { get; set; } = true;
    }

    public class Collider : Component
    {
        public bool isTrigger { get; set; }
    }

    public class BoxCollider : Collider
    {
    }

    public class CapsuleCollider : Collider
    {
    }

    public class Material
    {
        public Color color { get; set; }
    }

    public class MeshRenderer : Component
    {
        public Material material { get; } = new Material();
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : Behaviour
    {
        float fill = 1;

        /// <summary>Kept within 0..1.</summary>
        public float fillAmount
        {
            get { return fill; }
            set { fill = Math.Clamp(value, 0f, 1f); }
        }
    }
}
