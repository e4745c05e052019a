using UnityEngine;

namespace Play
{
    public static partial class Scenes
    {
        /// <summary>"Menu": the character choice (GokuScript) and the object that carries it into the game (SelectChar).</summary>
        private static void Menu()
        {
            GameObject ui = Panel("MenuUI");
            Label("Title", "Choose a character and start", ui);
            GameObject select = Panel("SelectPanel", false, ui);
            Add<GokuScript>(Obj("GokuScript"), g => { g.ui = ui; g.Select = select; });
            Add<SelectChar>(Obj("SelectChar"), s => { s.ui = ui; s.Select = select; });
        }
    }
}
