using UnityEngine;

namespace Play
{
    public static partial class Scenes
    {
        /// <summary>"main" (stage null) and each stage scene, built as main with that stage's flag.</summary>
        private static void MainScene(string stage)
        {
            Label("StageTitle", stage ?? "main");
            Body(Obj("Player", 0, 0, "Player"));
            World(stage ?? "main");
        }
    }
}
