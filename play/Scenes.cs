// The scenes, built in code as Unity's scene files would hold them: objects, tags, colliders, UI
// objects and prefabs, with the inspector fields the scripts read. Art is blank placeholders.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Play
{
    public static partial class Scenes
    {
        /// <summary>The stage scenes that WaveControler.clicou loads; each is built as "main" with its stage flag.</summary>
        public static readonly string[] Stages =
        {
            "5Saibaman", "Nappa", "Vegeta", "Oozaru", "Reecom", "Ginyu", "Freeza", "PowerFreeza",
            "Yardrat", "Android19", "GokuVsGohanTeen", "Cell", "Celljr",
        };

        private static bool registered;

        public static void Register()
        {
            if (registered) return;
            registered = true;
            SceneManager.Register("Menu", Menu);
            SceneManager.Register("main", () => MainScene(null));
            foreach (string stage in Stages) SceneManager.Register(stage, () => MainScene(stage));
            SceneManager.Register("Lobby", Lobby);
        }

        // ---- building blocks ----

        public static GameObject Obj(string name, float x = 0, float y = 0, string tag = null, GameObject parent = null)
        {
            var go = new GameObject(name);
            if (tag != null) go.tag = tag;
            if (parent != null) go.transform.SetParent(parent.transform);
            go.transform.position = (parent != null ? parent.transform.position : Vector3.zero) + new Vector3(x, y, 0);
            return go;
        }

        /// <summary>A template outside the scene, for Instantiate.</summary>
        public static GameObject Prefab(string name, string tag = null)
        {
            GameObject go = Engine.Prefab(name);
            if (tag != null) go.tag = tag;
            return go;
        }

        /// <summary>A projectile template: tag Ki (shots pass through each other), a body that flies, its collider
        /// and its placeholder animation.</summary>
        public static GameObject Shot(string name, float radius = 0.3f)
        {
            GameObject shot = Prefab(name, "Ki");
            Body(shot, radius);
            Add<Animator>(shot, a => a.runtimeAnimatorController = new RuntimeAnimatorController(name));
            return shot;
        }

        /// <summary>A blank effect template (an animated placeholder) that removes itself after the given seconds (0: never).</summary>
        public static GameObject Effect(string name, float seconds)
        {
            GameObject effect = Prefab(name);
            Add<Animator>(effect, a => a.runtimeAnimatorController = new RuntimeAnimatorController(name));
            if (seconds > 0) Add<DestroyOverTime>(effect, d => d.timeToDestroy = seconds);
            return effect;
        }

        public static T Add<T>(GameObject go, Action<T> set = null) where T : Component
        {
            T c = go.AddComponent<T>();
            set?.Invoke(c);
            return c;
        }

        /// <summary>A UI panel; inactive ones wait for the scripts to show them.</summary>
        public static GameObject Panel(string name, bool active = true, GameObject parent = null)
        {
            GameObject go = Obj(name, parent: parent);
            go.AddComponent<RectTransform>();
            go.SetActive(active);
            return go;
        }

        public static Text Label(string name, string text = "", GameObject parent = null)
        {
            GameObject go = Panel(name, true, parent);
            return Add<Text>(go, t => t.text = text);
        }

        /// <summary>A visible body: its blank sprite, a circle collider and, unless told otherwise, a Rigidbody2D.</summary>
        public static Collider2D Body(GameObject go, float radius = 0.5f, bool rigidbody = true)
        {
            go.AddComponent<SpriteRenderer>();
            if (rigidbody) go.AddComponent<Rigidbody2D>();
            return Add<Collider2D>(go, c => c.radius = radius);
        }
    }
}
