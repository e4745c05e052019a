using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>A fresh start of play in the given scene, with an empty PlayerPrefs file of its own.</summary>
    public static class Game
    {
        public static void Start(string scene)
        {
            PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "prefs-" + System.Guid.NewGuid() + ".txt");
            Play.Program.Start(scene);
        }

        public static void Do(params string[] commands)
        {
            foreach (string c in commands) Play.Program.Do(c);
        }
    }
}
