// Stand-in for Unity's built-in components and services that the scripts call: physics bodies and
// circle colliders, Animator, renderers, audio, camera, Time, Input, Debug, Random, PlayerPrefs and
// coroutine yields. Plain replacements that hold their values; art and sound are named blank placeholders.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum RigidbodyType2D { Dynamic, Kinematic, Static }

    /// <summary>
    /// Bodies have no gravity, drag or forces, and the engine's step moves them by their velocity
    /// alone; in Unity a Rigidbody2D falls under a gravityScale of 1 by default.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        public RigidbodyType2D bodyType { get; set; }
        public float mass { get; set; } = 1;
    }

    /// <summary>A circle of the given radius around its object's position.</summary>
    public class Collider2D : Behaviour
    {
        /// <summary>
        /// Here the base Collider2D is itself a circle with a radius. In Unity, Collider2D is only
        /// the base class, and radius belongs to CircleCollider2D.
        /// </summary>
        public float radius = 0.5f;
    }

    public class Collision2D
    {
        public Collision2D(Collider2D other) { collider = other; }
        public Collider2D collider { get; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }

    public static class Physics2D
    {
        public static void IgnoreCollision(Collider2D a, Collider2D b) => Engine.ignored.Add((a, b));
    }

    /// <summary>A blank placeholder for an asset (sprite, controller, clip, material) known by name.</summary>
    public class Sprite : Object { public Sprite(string name) { this.name = name; } }
    public class RuntimeAnimatorController : Object { public RuntimeAnimatorController(string name) { this.name = name; } }
    public class AudioClip : Object { public AudioClip(string name) { this.name = name; } }

    public class Material : Object
    {
        private Dictionary<string, Color> colors = new Dictionary<string, Color>();

        /// <summary>The properties its shader has, e.g. "_Color".</summary>
        public HashSet<string> properties = new HashSet<string>();

        public Material(string name, params string[] properties)
        {
            this.name = name;
            this.properties.UnionWith(properties);
        }

        public bool HasProperty(string property) => properties.Contains(property);
        public void SetColor(string property, Color color) => colors[property] = color;
        public Color GetColor(string property) => colors.TryGetValue(property, out Color c) ? c : default;
    }

    public class Animator : Behaviour
    {
        private Dictionary<string, object> parameters = new Dictionary<string, object>();

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public IReadOnlyDictionary<string, object> Parameters => parameters;
        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetFloat(string name, float value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out object v) && v is bool b && b;
        public float GetFloat(string name) => parameters.TryGetValue(name, out object v) && v is float f ? f : 0;
    }

    public class Renderer : Component
    {
        private Material mat;

        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
        /// <summary>
        /// The first read makes a blank material named after the renderer. Unity's
        /// Renderer.material instead returns a copy of the shared material.
        /// </summary>
        public Material material { get => mat ??= new Material(name + " material"); set => mat = value; }
    }

    public class SpriteRenderer : Renderer { }
    public class MeshRenderer : Renderer { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public int timesPlayed { get; private set; }
        /// <summary>
        /// Play only counts the call and makes no sound, unlike Unity, which starts the clip.
        /// </summary>
        public void Play() => timesPlayed++;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5;
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; } = Engine.FrameTime;
        public static float timeScale { get; set; } = 1;
    }

    public static class Input
    {
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>
        /// An axis never set reads 0 here, while Unity throws an ArgumentException for an axis that
        /// is not set up.
        /// </summary>
        public static float GetAxisRaw(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;

        /// <summary>Set by the start: the keyboard's state of an axis ("Horizontal", "Vertical").</summary>
        public static void SetAxisRaw(string axisName, float value) => axes[axisName] = value;
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Log(message?.ToString());
        public static void LogError(object message) => Engine.Log("Error: " + message);
    }

    public static class Random
    {
        private static System.Random rng = new System.Random();

        public static void InitState(int seed) => rng = new System.Random(seed);
        public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
        /// <summary>
        /// The maximum is never returned here, because NextDouble stays below 1, whereas Unity's
        /// float Range includes max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
    }

    /// <summary>Unity's saved preferences, kept in a text file: PLAYERPREFS names it (default PlayerPrefs.txt).</summary>
    public static class PlayerPrefs
    {
        private static string file = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.txt";
        private static Dictionary<string, object> data;

        public static string path { get => file; set { file = value; data = null; } }

        private static Dictionary<string, object> Data
        {
            get
            {
                if (data != null) return data;
                data = new Dictionary<string, object>();
                if (!File.Exists(file)) return data;
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] p = line.Split('\t', 3);
                    if (p.Length < 3) continue;
                    data[p[0]] = p[1] == "int" ? int.Parse(p[2], CultureInfo.InvariantCulture)
                        : p[1] == "float" ? float.Parse(p[2], CultureInfo.InvariantCulture) : (object)p[2];
                }
                return data;
            }
        }

        /// <summary>
        /// Every set rewrites the whole file at once; Unity writes preferences only on
        /// PlayerPrefs.Save or on quit.
        /// </summary>
        private static void Set(string key, object value)
        {
            Data[key] = value;
            File.WriteAllLines(file, data.Select(kv => kv.Key + "\t" + (kv.Value is int ? "int" : kv.Value is float ? "float" : "string") + "\t"
                + Convert.ToString(kv.Value, CultureInfo.InvariantCulture)));
        }

        public static int GetInt(string key) => Data.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static float GetFloat(string key) => Data.TryGetValue(key, out object v) && v is float f ? f : 0;
        public static string GetString(string key) => Data.TryGetValue(key, out object v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value);
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction { internal bool done; }

    [AttributeUsage(AttributeTargets.Field)]
    public abstract class PropertyAttribute : Attribute { }

    public sealed class RangeAttribute : PropertyAttribute
    {
        public readonly float min, max;
        public RangeAttribute(float min, float max) { this.min = min; this.max = max; }
    }
}
