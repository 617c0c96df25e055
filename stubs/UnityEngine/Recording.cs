// Stand-in for Unity's renderer, audio, animation, device and storage parts (Animator, AudioSource,
// ParticleSystem, Camera, Material, MeshRenderer, LensFlare, RenderSettings, QualitySettings,
// Screen, GUI, Texture2D, Sprite, Input, Application, Debug, AndroidJavaClass, PlayerPrefs,
// Resources). Nothing is drawn or heard: each keeps what it was told, so the example and the
// tests can read it back.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class Sprite : Object
    {
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { name = texture.name }; }
    }

    public enum TextureFormat { RGB24 }

    public class Texture2D : Object
    {
        public int width, height;

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
            name = "screenshot " + width + "x" + height;
        }

        public void ReadPixels(Rect source, int destX, int destY) { }

        public void Apply() { }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public int renderQueue = 2000;

        public void SetColor(string name, Color value) { colors[name] = value; }

        public Color GetColor(string name) { return colors.TryGetValue(name, out Color c) ? c : Color.white; }

        internal Material Copy()
        {
            Material copy = new Material { name = name + " (Instance)", renderQueue = renderQueue };
            foreach (var pair in colors) copy.colors[pair.Key] = pair.Value;
            return copy;
        }
    }

    public class MeshRenderer : Component
    {
        public bool enabled = true;
        public Material sharedMaterial = new Material { name = "Default-Material" };
        Material instance;

        /// <summary>As in Unity, the first read gives this renderer its own copy of the material.</summary>
        public Material material
        {
            get { return instance ?? (instance = sharedMaterial.Copy()); }
            set { instance = value; }
        }

        internal override void ResetForClone()
        {
            base.ResetForClone();
            instance = null;
        }
    }

    public class Animator : Behaviour
    {
        /// <summary>The last state asked for.</summary>
        public string state;

        public void Play(string stateName) { state = stateName; }

        public void Play(int stateNameHash) { state = stateNameHash.ToString(); }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool mute;
        public bool isPlaying;

        /// <summary>How many times a sound was started here, and the clip of the last one.</summary>
        public int plays;
        public AudioClip played;

        public void Play()
        {
            isPlaying = true;
            plays++;
            played = clip;
        }

        public void Stop() { isPlaying = false; }

        public void Pause() { isPlaying = false; }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            plays++;
            played = clip;
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;

        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
    }

    public class LensFlare : Behaviour
    {
        public Color color = Color.white;
        public float brightness = 1f;
    }

    public static class RenderSettings
    {
        public static Material skybox;
        public static Color ambientSkyColor;
        public static Color fogColor;
        public static float fogStartDistance;
        public static float fogEndDistance;
    }

    public static class QualitySettings
    {
        internal static int level;

        public static void SetQualityLevel(int index) { level = index; }

        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }

        public static int GetQualityLevel() { return level; }
    }

    public static class Screen
    {
        public static int width { get { return 1920; } }

        public static int height { get { return 1080; } }
    }

    public enum TextAnchor { UpperLeft, LowerCenter }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        /// <summary>The labels drawn in the last frame's OnGUI.</summary>
        public static readonly List<string> labels = new List<string>();

        public static void Label(Rect position, string text, GUIStyle style) { labels.Add(text); }
    }

    public enum TouchPhase { Began }

    public struct Touch
    {
        public TouchPhase phase;
    }

    public enum KeyCode { Escape }

    /// <summary>The device's tilt and touches, set by the example's input.</summary>
    public static class Input
    {
        public static Vector3 acceleration;
        public static Touch[] touches = new Touch[0];

        public static int touchCount { get { return touches.Length; } }

        public static bool GetKeyDown(KeyCode key) { return false; }
    }

    public static class Application
    {
        public static readonly List<string> openedURLs = new List<string>();

        public static void OpenURL(string url) { openedURLs.Add(url); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine("log: " + message); }
    }

    /// <summary>The Android Java bridge on a device with no other app installed: calls answer null.</summary>
    public class AndroidJavaObject
    {
        public T Call<T>(string methodName, params object[] args) { return default(T); }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }

        /// <summary>The static object asked for (the current activity) is there.</summary>
        public T GetStatic<T>(string fieldName) where T : class, new() { return new T(); }
    }

    /// <summary>Keys and values in memory; the example loads and saves them to a file.</summary>
    public static class PlayerPrefs
    {
        public static readonly Dictionary<string, object> entries = new Dictionary<string, object>();

        public static bool HasKey(string key) { return entries.ContainsKey(key); }

        public static void DeleteAll() { entries.Clear(); }

        public static void SetInt(string key, int value) { entries[key] = value; }

        public static void SetFloat(string key, float value) { entries[key] = value; }

        public static void SetString(string key, string value) { entries[key] = value; }

        public static int GetInt(string key) { return entries.TryGetValue(key, out object v) && v is int i ? i : 0; }

        public static float GetFloat(string key) { return entries.TryGetValue(key, out object v) && v is float f ? f : 0f; }

        public static string GetString(string key) { return entries.TryGetValue(key, out object v) && v is string s ? s : ""; }
    }

    /// <summary>Looks paths up in an asset registry that the example fills.</summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        /// <summary>Adds an asset; a GameObject becomes a prefab, outside every scene.</summary>
        public static void Register(string path, Object asset)
        {
            if (asset is GameObject prefab) Unlist(prefab.transform);
            assets[path] = asset;
        }

        static void Unlist(Transform t)
        {
            Engine.objects.Remove(t.gameObject);
            foreach (Transform child in t.children) Unlist(child);
        }

        public static Object Load(string path) { return assets.TryGetValue(path, out Object asset) ? asset : null; }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset = Load(path);
            return asset != null && systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }
    }
}
