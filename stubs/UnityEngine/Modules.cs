// Stand-ins for the engine's smaller modules that the scripts call: SceneManagement (scenes are
// registered by the start and built in code), UI (Text, Image, Slider hold their values), AI
// (NavMeshAgent walks straight to its destination), EventSystems, and the old Networking (UNet)
// serialisation, which really writes and reads its values, with no network.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        private static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        private static int active = -1, pending = -1;

        /// <summary>Called by the start: a scene's name and the code that builds it; the order is the build index.</summary>
        public static void Register(string name, Action build) => scenes.Add((name, build));

        public static Scene GetActiveScene() =>
            new Scene { name = active < 0 ? "" : scenes[active].name, buildIndex = active };

        public static void LoadScene(string sceneName)
        {
            int i = scenes.FindIndex(s => s.name == sceneName);
            if (i < 0) Debug.LogError($"Scene '{sceneName}' couldn't be loaded because it has not been added to the build settings");
            else pending = i;
        }

        public static void LoadScene(int sceneBuildIndex) => LoadScene(sceneBuildIndex, LoadSceneMode.Single);

        /// <summary>
        /// The mode is ignored here, so Additive replaces the scene as Single does, unlike Unity,
        /// which keeps the loaded scenes when loading additively.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= scenes.Count) Debug.LogError($"Scene with build index {sceneBuildIndex} couldn't be loaded");
            else pending = sceneBuildIndex;
        }

        internal static void LoadPending()
        {
            if (pending < 0) return;
            active = pending;
            pending = -1;
            Engine.Load(scenes[active].build);
            Engine.Log($"[scene] {scenes[active].name} loaded");
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
    public class Graphic : EventSystems.UIBehaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        public string text { get; set; } = "";
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }
    }

    public class Selectable : EventSystems.UIBehaviour { }

    public class Slider : Selectable
    {
        private float current;

        /// <summary>
        /// Changing minValue or maxValue here leaves value as it is, unlike Unity's Slider, which
        /// clamps value again to the new range.
        /// </summary>
        public float minValue { get; set; }
        public float maxValue { get; set; } = 1;
        public float value { get => current; set => current = Math.Clamp(value, minValue, Math.Max(minValue, maxValue)); }
    }
}

namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        private Vector3 target;
        internal bool hasDestination;

        public float speed = 3.5f;
        public Vector3 destination { get => target; set { target = value; hasDestination = true; } }
    }
}

namespace UnityEngine.Networking
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SyncVarAttribute : Attribute { }

    public class NetworkBehaviour : MonoBehaviour
    {
        public uint syncVarDirtyBits { get; set; }
        public virtual bool OnSerialize(NetworkWriter writer, bool initialState) => false;
        public virtual void OnDeserialize(NetworkReader reader, bool initialState) { }
    }

    public class NetworkWriter
    {
        private readonly MemoryStream stream = new MemoryStream();
        private readonly BinaryWriter writer;

        public NetworkWriter() { writer = new BinaryWriter(stream); }

        public void Write(bool value) => writer.Write(value);
        public void Write(float value) => writer.Write(value);

        /// <summary>Seven bits a byte, high bit set while more follow.</summary>
        public void WritePackedUInt32(uint value)
        {
            do
            {
                byte b = (byte)(value & 0x7F);
                value >>= 7;
                writer.Write((byte)(value != 0 ? b | 0x80 : b));
            } while (value != 0);
        }

        public byte[] ToArray() => stream.ToArray();
    }

    public class NetworkReader
    {
        private readonly BinaryReader reader;

        public NetworkReader(byte[] buffer) { reader = new BinaryReader(new MemoryStream(buffer)); }

        public bool ReadBoolean() => reader.ReadBoolean();
        public float ReadSingle() => reader.ReadSingle();

        public uint ReadPackedUInt32()
        {
            uint value = 0;
            for (int shift = 0; ; shift += 7)
            {
                byte b = reader.ReadByte();
                value |= (uint)(b & 0x7F) << shift;
                if ((b & 0x80) == 0) return value;
            }
        }
    }
}

namespace UnityStandardAssets.CrossPlatformInput
{
    /// <summary>Stand-in for the on-screen joystick's input manager: the start sets the axes.</summary>
    public static class CrossPlatformInputManager
    {
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxisRaw(string name) => axes.TryGetValue(name, out float v) ? v : 0;
        public static void SetAxis(string name, float value) => axes[name] = value;
    }
}

// Stand-in for the damage-number plug-in: the scripts only name its namespace.
namespace DamageNumbersPro
{
    internal static class Namespace { }
}
