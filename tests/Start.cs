using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>A fresh start of play in the given scene, with an empty PlayerPrefs file of its own.</summary>
    public static class Game
    {
        /// <summary>The exceptions the scripts threw since the last Start, as the engine printed them.</summary>
        public static readonly List<string> Errors = new List<string>();

        public static void Start(string scene)
        {
            Errors.Clear();
            Engine.Log = line => { if (line.Contains("Exception:")) Errors.Add(line); System.Console.WriteLine(line); };
            PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "prefs-" + System.Guid.NewGuid() + ".txt");
            Play.Program.Start(scene);
        }

        /// <summary>Strikes the named enemy down, the given number of times, a few frames apart.</summary>
        public static void Kill(string name, int times = 1)
        {
            for (int i = 0; i < times; i++) Do($"click {name} EnemyHealth.HurtEnemy 1000", "wait 0.05");
        }

        public static void Do(params string[] commands)
        {
            foreach (string c in commands) Play.Program.Do(c);
        }
    }
}
