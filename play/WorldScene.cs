using Tiled2Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Play
{
    public static partial class Scenes
    {
        /// <summary>Wave mode's HUD: the battle music with a countdown of the endless mode's 25 s, and the damage number.</summary>
        private static void WaveWorld()
        {
            Text countdown = Label("Countdown");
            AudioSource music = Add<AudioSource>(countdown.gameObject);
            Add<audi>(countdown.gameObject, a =>
            {
                a.Contagem = countdown; a.MusicSource = music; a.MusicClip = new AudioClip("BattleMusic"); a.Tempo = 25; a.timer = 25;
            });
            Text number = Label("DamageNumber");
            Add<FloatingNumber>(number.gameObject, f => { f.displayNumber = number; f.moveSpeed = 1; });
        }

        /// <summary>The RPG world: the chicken and its respawn, fog, spawners, the shop and mission board panels, the damage number.</summary>
        private static void LobbyWorld(GameObject player, GameObject spawnController)
        {
            GameObject chicken = Chicken(Obj("Galinha", 30, 20, "Enemy"), player, spawnController);
            GameObject chickenPrefab = Chicken(Prefab("Galinha", "Enemy"), player, spawnController);
            // firstPos as the inspector holds it: the chicken's spot, where the first one also appears.
            Add<Respawn>(Obj("GalinhaRespawn", 30, 20), r =>
            {
                r.Galinha1 = chickenPrefab; r.enemy = chicken.GetComponent<EnemyHealth>(); r.player = player.transform; r.firstPos = chicken.transform.position;
            });
            GameObject barrier = Obj("EnemyBarrier", 30.8f, 20);
            Body(barrier);
            Add<Sus>(barrier);
            Add<stay>(barrier);
            Text number = Label("DamageNumber");
            number.transform.position = new Vector3(30, 21, 0);
            Add<FloatingNumberd>(number.gameObject, f => { f.displayNumber = number; f.moveSpeed = 1; });

            GameObject fog = Prefab("Fog");
            Add<DestroyOverTime>(fog, d => d.timeToDestroy = 10);
            Add<Nevoa>(Obj("FogMaker", -30, 20), n => n.nevoa = fog);
            GameObject spark = Prefab("Spark");
            Add<Destroy>(spark, d => d.time = 0.5f);
            Add<CreateTime>(Obj("SparkMaker", -30, -20), c => { c.Objeto = spark; c.tempo = 1; });
            GameObject trailPiece = Prefab("TrailPiece");
            Add<DestroyOverTime>(trailPiece, d => d.timeToDestroy = 0.1f);
            Add<CreateTraile>(Obj("TrailMaker", -20, -20), c => { c.Maneu = trailPiece; c.tempo = 1; });

            GameObject shopPanel = Panel("ShopKeeperPanel", false);
            Label("ShopKeeperTitle", "Shop", shopPanel);
            GameObject shop = Obj("ShopKeeper", -8, 0);
            Add<Options>(shop, o => { o.Option = shopPanel; o.Player = player; o.Point = shop; o.distancee = 2; });
            GameObject boardMenu = Panel("MissionBoardMenu", false);
            GameObject boardPage = Panel("MissionBoardPage2", false);
            Label("MissionBoardTitle", "Missions", boardMenu);
            Label("MissionBoardPage2Title", "Missions, page 2", boardPage);
            Add<OpenAndClose>(boardMenu, o => { o.Curent = boardMenu; o.Next = boardPage; });
            Add<OpenAndClose>(boardPage, o => { o.Curent = boardPage; o.Next = boardMenu; });
            GameObject board = Obj("MissionBoard", 0, 8);
            Body(board, rigidbody: false);
            Add<NearPlayer>(board, n => { n.Player = player; n.Menu = boardMenu; });
        }

        /// <summary>An RPG enemy chicken (scene object or prefab) with its health bar.</summary>
        private static GameObject Chicken(GameObject chicken, GameObject player, GameObject spawnController)
        {
            Body(chicken);
            var bar = (RectTransform)Panel("HealthBar", parent: chicken).transform;
            Add<EnemyHealth>(chicken, e =>
            {
                e.RPG = true; e.MaxHealth = 10; e.Player = player; e.enemyPos = chicken.transform; e.healthBar = bar; e.SpawnController = spawnController;
            });
            return chicken;
        }

        /// <summary>The Lobby's tile map as imported: a half-opaque ground layer, a water tile animated in three frames and a
        /// wall of its collision layer (tag Mapa), with a crate and a rolling log beside the wall.</summary>
        private static void TileMap()
        {
            GameObject map = Obj("TileMap", 20, -20);
            // The import is done, so its marker is unchecked (it logs an error each frame while enabled).
            Add<ImportBehaviour>(map, i => { i.Tiled2UnityXmlPath = "Lobby.tiled2unity.xml"; i.enabled = false; });
            GameObject ground = Obj("Ground", parent: map);
            Add<MeshRenderer>(ground, r => r.material = new Material("TiledMaterial", "_Color"));
            Add<TiledInitialShaderProperties>(ground, s => s.InitialOpacity = 0.5f);
            Add<SortingLayerExposed>(ground);
            for (int i = 0; i < 3; i++)
            {
                GameObject frame = Obj("Water" + i, parent: map);
                Add<MeshRenderer>(frame);
                Add<TileAnimator>(frame, a => { a.StartTime = i * 0.25f; a.Duration = 0.25f; a.TotalAnimationTime = 0.75f; });
            }
            Body(Obj("MapWall", 4, 0, "Mapa", map), 1, false);
            GameObject crate = Obj("MapCrate", 25.2f, -20);
            Body(crate);
            Add<ColidirComMapa>(crate);
            Add<Static>(crate);
            GameObject log = Obj("MapLog", 21, -20);
            Body(log);
            log.GetComponent<Rigidbody2D>().velocity = new Vector2(2, 0);
            Add<NaoEncostaMapa>(log);
        }
    }
}
