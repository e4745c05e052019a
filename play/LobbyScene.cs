using UnityEngine;

namespace Play
{
    public static partial class Scenes
    {
        /// <summary>"Lobby": the RPG mode.</summary>
        private static void Lobby()
        {
            Label("LobbyTitle", "Lobby");
            Body(Obj("Player", 0, 0, "Player"));
            World("Lobby");
        }
    }
}
