// Stand-in for the Unity engine (not Unity's code): time, settings, input and the engine components
// the scripts use. No renderer, sound device or physics: components keep the state the scripts set.
// The setters of Screen, Application and Input, Input.SetMouseButton, and the constructors of Sprite and AudioClip, are the host's.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time => (float)Engine.time;
        public static float realtimeSinceStartup => (float)Engine.realtime;
        public static float timeScale { get; set; } = 1;
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        /// <summary>
        /// Values live only in this dictionary for the run, unlike Unity, which keeps them on disk
        /// between runs.
        /// </summary>
        public static int GetInt(string key, int defaultValue = 0) => prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => prefs.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static void SetFloat(string key, float value) => prefs[key] = value;
    }

    public static class Screen
    {
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
    }

    public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }
    public enum SystemLanguage { English, Chinese, ChineseSimplified, ChineseTraditional }

    public static class Application
    {
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static int targetFrameRate { get; set; } = -1;
    }

    public static class Input
    {
        internal static bool held;
        internal static int downFrame = -1, upFrame = -1;
        public static Vector3 mousePosition { get; set; }
        /// <summary>The host presses or releases the left button before the next frame.</summary>
        public static void SetMouseButton(bool down)
        {
            if (down != held) { if (down) downFrame = Engine.frame + 1; else upFrame = Engine.frame + 1; }
            held = down;
        }
        /// <summary>
        /// Only button 0 is tracked; Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && downFrame == Engine.frame;
        public static bool GetMouseButtonUp(int button) => button == 0 && upFrame == Engine.frame;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip) { }
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> found = new Dictionary<string, Shader>();
        public static Shader Find(string name)
        {
            // Any name gives a shader, created on first request, unlike Unity, which returns null
            // for a shader it cannot find.
            if (!found.TryGetValue(name, out Shader s)) found[name] = s = new Shader { name = name };
            return s;
        }
    }

    public class Material : Object
    {
        public Shader shader = Shader.Find("Sprites/Default");
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
        [NonSerialized] Material own;
        /// <summary>This renderer's own material.</summary>
        public Material material => own ??= new Material();
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        [NonSerialized] bool playing;
        public bool isPlaying => playing;
        public void Play() => playing = true;
        public void Pause() => playing = false;
        /// <summary>No sound device: a one-shot sound leaves nothing behind.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
    }

    public class ParticleSystem : Component
    {
        public float startSize { get; set; } = 1;
    }

    public class Collider2D : Component { }

    public class Camera : Component
    {
        public float orthographicSize = 5;
    }

    public static class RectTransformUtility
    {
        /// <summary>On a screen-overlay canvas the world point is the screen point itself.</summary>
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = new Vector3(screenPoint.x, screenPoint.y, rect.position.z);
            return true;
        }
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
        public int fontSize;
    }

    public static class GUI
    {
        /// <summary>Keeps the label in Host.labels for this frame.</summary>
        public static void Label(Rect position, string text, GUIStyle style) => Host.labels.Add((position, text));
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public int fontSize = 14;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
        public Camera pressEventCamera;
    }

    public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>At the end of the frame (or now, between frames) ends the scene's objects and builds the named scene.</summary>
        public static void LoadSceneAsync(string sceneName) => Engine.LoadScene(sceneName);
    }
}
