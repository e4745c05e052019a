using UnityEngine;
using UnityEngine.UI;

namespace Play
{
    /// <summary>The player's modes.</summary>
    public static partial class Scenes
    {
        /// <summary>Kaioken on main's Player: kaioken and Flyy show its aura, a child it does not collide with.</summary>
        private static void MainModes(WaveScene scene)
        {
            GameObject aura = Obj("KaiokenAura", parent: scene.Player);
            Body(aura, 1, false);
            aura.SetActive(false);
            Add<Kaioken>(scene.Player, k => k.Kaiokou = aura);
        }

        /// <summary>The ninja modes on Lobby's Player, with the skill buttons they show and hide, the auras they put
        /// on the Player, the camera they zoom and the controllers they swap in. The modes that toggle themselves at
        /// zero stamina (Byugan, KaitenPlayer) come first, so they see Stamina's floor of 1 and not another mode's
        /// drain below it; Portao and Susano2, which toggle below 2, come last.</summary>
        private static void LobbyModes(GameObject player)
        {
            PlayerStats stats = player.GetComponent<PlayerStats>();
            GameObject skills = stats.Sharingan.transform.parent.gameObject, hud = stats.rank.transform.parent.gameObject;
            GameObject Button(string name, bool active = false) => Panel(name, active, skills);
            Camera camera = GameObject.Find("MainCamera").GetComponent<Camera>();
            GameObject kaiten = player.transform.Find("Kaiten").gameObject, susano = player.transform.Find("Susano").gameObject;
            RuntimeAnimatorController normal = player.GetComponent<Animator>().runtimeAnimatorController;
            GameObject sharinganEyes = Prefab("SharinganEyes"), mangekyouEyes = Prefab("MangekyouEyes"), byakuganEyes = Prefab("ByakuganEyes");
            GameObject amaterasu = Button("AmaterasuButton"), fuuton = Button("FuutonButton"), rasengan = Button("RasenganButton");
            GameObject bunshin = Button("BunshinButton", true), senin = Button("SeninButton", true);

            Add<Byugan>(player, b => { b.MyCamera = camera; b.Kaiokou = kaiten; b.Byuakugan = byakuganEyes; });
            Add<KaitenPlayer>(player, k => k.Kaiten = kaiten);
            Add<Buff>(player);
            Add<byakugan>(player, b =>
            {
                b.Cameran = camera;
                b.SharingaObj = byakuganEyes;
                (b.Kaiten, b.Nijuha, b.Hayate) = (Button("KaitenButton"), Button("NijuhaButton"), Button("HayateButton"));
            });
            Add<Sharingan>(player, s =>
            {
                (s.SharingaObj, s.MS) = (sharinganEyes, mangekyouEyes);
                (s.Freeze, s.Amaterasu, s.Susanoo) = (Button("FreezeButton"), amaterasu, Button("SusanooButton"));
            });
            Add<Mangekyou>(player, m => { m.MS = mangekyouEyes; m.Amaterasu = amaterasu; m.Susano = susano; m.cameras = camera; });
            Add<CursedSeal>(player, c => { c.Cursed = new RuntimeAnimatorController("CursedSeal"); c.Normal = normal; });
            Add<KilaBi>(player, k => { k.Cursed = new RuntimeAnimatorController("Hachibi"); k.Normal = normal; k.Kila = Button("KilaButton", true); });
            Add<Kyuubi6>(player, k =>
            {
                (k.bunshi, k.Seni) = (bunshin, senin);
                (k.Cursed, k.Normal) = (new RuntimeAnimatorController("Kyuubi"), normal);
                (k.moveSpeed, k.timeBetweenMove, k.timeToMove) = (4, 1, 1);
            });
            Add<MantaKyuubi>(player, m =>
            {
                (m.bunshi, m.Seni, m.Fuuton, m.Bijuu) = (bunshin, senin, fuuton, Button("BijuuButton"));
                (m.Cursed, m.Normal) = (new RuntimeAnimatorController("MantaKyuubi"), normal);
            });
            Add<SeninMode>(player, s =>
            {
                (s.Rasen, s.Fuuton, s.Kyu) = (rasengan, fuuton, Button("KyuubiButton", true));
                (s.Texto, s.Senjutsu, s.timeToUse) = (Label("SeninTimer", "", hud), Prefab("SenjutsuAura"), 5);
            });
            Add<seninJiraya>(player, s =>
            {
                (s.Rasen, s.Fuuton, s.Texto, s.timeToUse) = (rasengan, fuuton, Label("JirayaTimer", "", hud), 5);
                (s.Normal, s.Seni) = (normal, new RuntimeAnimatorController("Sennin"));
            });
            Add<SusanoActive>(player, s => s.Kaiokou = susano);
            Add<Portao>(player);
            Add<Susano2>(player, s => { s.Susano = susano; s.Normal = normal; s.Susa = new RuntimeAnimatorController("SusanoArmor"); });
        }
    }
}
