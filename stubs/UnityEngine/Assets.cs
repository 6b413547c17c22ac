// Stand-in for the Unity engine (UnityEngine): sounds, art and the plain rendering pieces that the
// project's scripts call. Audio prints what it plays; the renderer and the immediate-mode GUI are not
// rebuilt. Not Unity's code; written from what the scripts use.
namespace UnityEngine
{
    /// <summary>A placeholder clip: one second of silence.</summary>
    public class AudioClip : Object
    {
        public float length => 1f;
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }

    public class AudioSource : Behaviour
    {
        float playingUntil = -1;
        public AudioClip clip;
        public bool loop;
        public bool playOnAwake = true;
        public float volume = 1;

        /// <summary>Prints "sound: clip" unless the listener is muted.</summary>
        public void Play()
        {
            playingUntil = Time.realtime + (clip != null ? clip.length : 0);
            if (AudioListener.volume != 0) System.Console.WriteLine("sound: " + (clip != null ? clip.name : ""));
        }

        public bool isPlaying => playingUntil >= 0 && (loop || Time.realtime < playingUntil);
    }

    public class Sprite : Object { }

    public class Material : Object { }

    public class Renderer : Component
    {
        Material[] slots = new Material[0];
        /// <summary>A copy of the material slots; assign the array back to change them.</summary>
        public Material[] materials { get => (Material[])slots.Clone(); set => slots = (Material[])value.Clone(); }
    }

    public class LensFlare : Behaviour { }

    /// <summary>Marks a view; there is no renderer behind it.</summary>
    public class Camera : Behaviour { }

    public class Canvas : Behaviour { }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1;
    }

    public class Texture2D : Object
    {
        readonly Color[] pixels;
        readonly int width;
        public Texture2D(int width, int height) { this.width = width; pixels = new Color[width * height]; }
        public void SetPixel(int x, int y, Color color) => pixels[y * width + x] = color;
        public void Apply() { }
    }

    public class GUIContent
    {
        public static GUIContent none => new GUIContent();
    }

    public class GUIStyleState
    {
        public Texture2D background;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUISkin
    {
        public GUIStyle box = new GUIStyle();
    }

    /// <summary>The immediate-mode GUI draws nothing here: there is no screen.</summary>
    public static class GUI
    {
        public static GUISkin skin { get; } = new GUISkin();
        public static void Box(Rect position, GUIContent content) { }
    }
}
