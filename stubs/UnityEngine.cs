// Stand-in for the engine (UnityEngine): objects, components, sound clips, textures, the GUI and
// asset bundles, with only the members the plugin calls. No scene is loaded and nothing is rendered.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum HideFlags
    {
        None,
        HideAndDontSave,
    }

    public class Object
    {
        public string name { get; set; }

        public HideFlags hideFlags { get; set; }

        internal static readonly List<MonoBehaviour> live = new();

        // No scene is ever unloaded here, so every object already outlives scene loads.
        public static void DontDestroyOnLoad(Object target) { }

        public static T[] FindObjectsOfType<T>() where T : Object => live.OfType<T>().ToArray();
    }

    public class MonoBehaviour : Object { }

    public class GameObject : Object
    {
        private readonly List<MonoBehaviour> components = new();

        public GameObject(string name) => this.name = name;

        // As the engine does, the new component's Awake has run when AddComponent returns.
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new();
            components.Add(component);
            live.Add(component);
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }

        public MonoBehaviour GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
    }

    public class AudioClip : Object { }

    public class AudioSource
    {
        public AudioClip clip;
        public float pitch = 1;
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) => (this.r, this.g, this.b, this.a) = (r, g, b, a);
    }

    public class Texture2D : Object
    {
        public Texture2D(int width, int height) { }

        public void SetPixels(Color[] colors) { }

        public void Apply() { }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) => (this.x, this.y, this.width, this.height) = (x, y, width, height);

        public override string ToString() => $"({x}, {y}, {width} x {height})";
    }

    // Nothing is rendered here, so the GUI prints what it draws, and where.
    public static class GUI
    {
        public static void DrawTexture(Rect position, Texture2D image) => Console.WriteLine($"GUI: texture at {position}");

        public static void Label(Rect position, string text) => Console.WriteLine($"GUI: label \"{text}\" at {position}");
    }

    // A bundle file here is a zip archive of sound files: one asset per entry, in the archive's
    // order, named after the entry without its extension.
    public class AssetBundle : Object
    {
        private readonly string[] assetNames;

        private AssetBundle(string[] assetNames) => this.assetNames = assetNames;

        public static AssetBundle LoadFromFile(string path)
        {
            try
            {
                using ZipArchive archive = ZipFile.OpenRead(path);
                return new AssetBundle(archive.Entries.Select(e => Path.GetFileNameWithoutExtension(e.Name)).ToArray());
            }
            catch (Exception e) when (e is IOException or InvalidDataException)
            {
                return null;
            }
        }

        public T[] LoadAllAssets<T>() where T : Object, new() => assetNames.Select(n => new T { name = n }).ToArray();
    }
}

// The engine's scene namespace, which the plugin's menu imports.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}
