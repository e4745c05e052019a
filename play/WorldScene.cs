using UnityEngine;

namespace Play
{
    public static partial class Scenes
    {
        /// <summary>World and HUD objects (J18) and the tile map (J19) of a scene, added after its core objects.</summary>
        private static void World(string scene)
        {
        }
    }
}
