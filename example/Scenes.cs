// The host's part: builds, by name, what the engine's scene files would hold, with the inspector's
// values. Art is blank: tiles are empty game objects.
using System.Linq;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Runs as Engine's scene hook after the live scene is emptied; each scene but scenario is one
    /// live object whose behaviour gets Awake as it is added.
    /// </summary>
    public static class Scenes
    {
        public static void Build(string name)
        {
            switch (name)
            {
                case "pressStart": new GameObject(name).AddComponent<pressStart>(); break;
                case "tutorial": new GameObject(name).AddComponent<tutorialController>(); break;
                case "victoriaB1":
                case "victoriaB2": new GameObject(name).AddComponent<finScript>(); break;
                case "credits": new GameObject(name).AddComponent<creditosFinal>(); break;
                case "scenario": Scenario(); break;
                default: throw new System.ArgumentException("no scene named " + name);
            }
        }

        /// <summary>
        /// Prefabs stay out of the live scene, so their behaviours wake only when cloned;
        /// behaviours on live objects wake as they are added, before the fields set below, which
        /// they see from Start on.
        /// </summary>
        static void Scenario()
        {
            // Eight empty live holders, each tagged with its name so FindWithTag finds it; the
            // board test counts the children under Suelo and Paredes.
            foreach (var tag in new[] { "Suelo", "Paredes", "Decoracion", "Obstaculo", "SueloS1", "ParedesS1", "SueloS2", "ParedesS2" })
                new GameObject(tag).tag = tag;

            // Five pixel prefabs, trigger circles of radius 0.05, in one array shared by the first
            // three enemies.
            var pixels = Enumerable.Range(0, 5).Select(i =>
            {
                var pixel = Engine.Prefab("PixelSangre" + i);
                Collide(pixel, 0.05f, true);
                pixel.AddComponent<PixelSangre>();
                return pixel;
            }).ToArray();
            var berenjena = Enemy<BerenjenaController>("Berenjena", "muereBerenjena", false);
            berenjena.ptosVida = 4;
            berenjena.velocidad = 1;
            berenjena.pixelSangre = pixels;
            var platano = Enemy<PlatanoController>("Platano", "muerePlatano", false);
            platano.ptosVida = 4;
            platano.velocidad = 1;
            platano.pixelSangre = pixels;
            var brocoli = Enemy<brocoliController>("brocoli", "muereBrocoli", false);
            brocoli.ptosVida = 4;
            brocoli.velocidad = 1;
            brocoli.pixelSangre = pixels;
            // Only Calabasa's collider is a trigger, so its contacts send trigger messages, while
            // the other enemies meet the solid players with collision messages.
            var calabasa = Enemy<CalabasaController>("Calabasa", "muereCalabasa", true);
            calabasa.ptosVida = 4;
            var esqueleto = Enemy<esqueletoController>("esqueleto", "muereEsqueleto", false);
            esqueleto.ptosVida = 2;
            esqueleto.velocidad = 1;
            // These four go to SUB1 and SUB2; esqueleto is left out and goes to the portal
            // instead.
            var enemies = new[] { berenjena.gameObject, platano.gameObject, brocoli.gameObject, calabasa.gameObject };

            var portal = Engine.Prefab("Portal");
            Collide(portal, 0.16f, true);
            var portalController = portal.AddComponent<PortalController>();
            portalController.ptosVida = 3;
            portalController.esqueletos = esqueleto.gameObject;
            // The spirals become children of the portal prefab at its origin, so a cloned portal
            // brings them along and destroying it removes them.
            foreach (var spiralName in new[] { "Portal_espiral", "Portal_espiral2" })
            {
                var spiral = Engine.Prefab(spiralName);
                spiral.AddComponent<PortalRotation>();
                spiral.transform.SetParent(portal.transform);
            }
            var hole = Engine.Prefab("Hueco");
            Collide(hole, 0.1f, true);
            hole.AddComponent<huecoController>();
            var ice = Engine.Prefab("Hielo");
            // SetTrigger("destruye") queues meDestruye to the ice at that frame's end; with no
            // collider, the ice makes no contacts.
            ice.AddComponent<Animator>().TieEvent("destruye", "meDestruye");
            ice.AddComponent<hieloController>();

            var walls = Blanks("Pared", 12);
            // Only Pared7 gets destruyeCentro and a half-tile trigger, so two such tiles one tile
            // apart don't touch: 0.32 is not below 0.16 + 0.16.
            walls[7].AddComponent<destruyeCentro>();
            Collide(walls[7], 0.16f, true);
            var tablero = new GameObject("Tablero") { tag = "Tablero" };
            var board = tablero.AddComponent<GeneraTablero>();
            // A 20 by 10 board; the board test checks 200 floor children and a divider at x = 19 *
            // 0.16 = 3.04 against these numbers.
            board.tilesX = 20;
            board.tilesY = 10;
            board.tileSuelo = Blanks("Suelo", 1);
            board.tileObstaculo = Blanks("Obstaculo", 1);
            board.tileParedes = walls;
            board.portalGO = portal;
            board.huecoGO = hole;

            // SUB1 and SUB2 share one floor blank, five wall blanks, the hole prefab and the
            // four-enemy array.
            var subFloor = Blanks("SueloSUB", 1);
            var subWalls = Blanks("ParedSUB", 5);
            var sub1 = new GameObject("SUB1").AddComponent<GeneraSUB1>();
            sub1.tilesSUBX = 40;
            sub1.tilesSUBY = 10;
            sub1.tileSUBSuelo = subFloor;
            sub1.tileSUBParedes = subWalls;
            sub1.huecoGO = hole;
            sub1.enemigosSPW = enemies;
            var sub2 = new GameObject("SUB2").AddComponent<GeneraSUB2>();
            sub2.tilesSUBX = 40;
            sub2.tilesSUBY = 10;
            sub2.tileSUBSuelo = subFloor;
            sub2.tileSUBParedes = subWalls;
            sub2.huecoGO = hole;
            sub2.enemigosSPW = enemies;

            // Player 1 starts at column 2, (0.64, 1.60), and player 2 at column 17, (5.44, 1.60),
            // on either side of the board's middle at x = 9 * 0.32 = 2.88.
            var player1 = Player<Player1Controller>("Player1", 2, "Camera1");
            player1.salud = 20;
            player1.movSpeed = 2;
            player1.Cuchillo = Knife<Cuchillo>();
            var player2 = Player<Player2Controller>("Player2", 17, "Camera2");
            player2.salud = 20;
            player2.movSpeed = 2;
            player2.Cuchillo = Knife<Cuchillo2>();
            Hud<CorazonP1>("CorazonP1");
            Hud<ManaP1>("ManaP1");
            Hud<CorazonP2>("CorazonP2");
            Hud<ManaP2>("ManaP2");

            // Player 1's runes east of its area's holes and spawns (columns -45 to -26), player 2's
            // east of its own (95 to 114).
            Rune<RunaFController>("RunaF", -20).portalSpawner = portal;
            // Runes start three columns, 0.96, apart with radius 0.1, clear of each other; the ice
            // prefab goes to each RunaN.
            var runaN = Rune<RunaNController>("RunaN", -17);
            runaN.tiempoJodido = 5;
            runaN.Congelar = ice;
            Rune<RunaRController>("RunaR", -14).tiempoJodido = 5;
            Rune<RunaSController>("RunaS", -11).tiempoJodido = 5;
            Rune<RunaFController2>("RunaF2", 118).portalSpawner = portal;
            var runaN2 = Rune<RunaNController2>("RunaN2", 121);
            runaN2.tiempoJodido = 5;
            runaN2.Congelar = ice;
            Rune<RunaRController2>("RunaR2", 124).tiempoJodido = 5;
            Rune<RunaSController2>("RunaS2", 127).tiempoJodido = 5;
        }

        /// <summary>
        /// Names run Pared0 to Pared11 for twelve; each starts as a bare prefab.
        /// </summary>
        static GameObject[] Blanks(string name, int count) =>
            Enumerable.Range(0, count).Select(i => Engine.Prefab(name + i)).ToArray();

        static void Collide(GameObject body, float radius, bool trigger)
        {
            // Contacts reads only the first Collider2D per object, testing the x-y distance
            // between centres against the summed radii.
            var collider = body.AddComponent<Collider2D>();
            collider.radius = radius;
            collider.isTrigger = trigger;
        }

        /// <summary>An enemy prefab whose death clip ends in the event that removes it.</summary>
        static T Enemy<T>(string name, string deathEvent, bool trigger) where T : MonoBehaviour, new()
        {
            var enemy = Engine.Prefab(name);
            // Every enemy gets radius 0.15; the returned behaviour is where the caller sets its
            // fields.
            Collide(enemy, 0.15f, trigger);
            enemy.AddComponent<Animator>().TieEvent("muerte", deathEvent);
            return enemy.AddComponent<T>();
        }

        static GameObject Knife<T>() where T : MonoBehaviour, new()
        {
            var knife = Engine.Prefab("Cuchillo");
            // The tag bolaFuego is how Program counts knives, and clones keep tags.
            knife.tag = "bolaFuego";
            Collide(knife, 0.08f, true);
            knife.AddComponent<T>();
            return knife;
        }

        /// <summary>A player in row 5 of the board, its camera a child at local (0, 0, -10).</summary>
        static T Player<T>(string tag, int column, string cameraTag) where T : MonoBehaviour, new()
        {
            var player = new GameObject(tag) { tag = tag };
            player.transform.position = new Vector3(column * 0.32f, 5 * 0.32f, 0);
            player.AddComponent<Rigidbody2D>();
            player.AddComponent<Animator>();
            Collide(player, 0.15f, false);
            var camera = new GameObject(cameraTag) { tag = cameraTag };
            camera.AddComponent<Camera>().orthographicSize = 2.5f;
            camera.AddComponent<CameraShake>();
            // SetParent keeps the world origin, then the local position replaces it: player 1's
            // camera sits at (0.64, 1.60, -10) and follows the player.
            camera.transform.SetParent(player.transform);
            camera.transform.localPosition = new Vector3(0, 0, -10);
            // The behaviour is added last, so anything it might look up in Awake is already
            // attached.
            return player.AddComponent<T>();
        }

        static void Hud<T>(string name) where T : MonoBehaviour, new()
        {
            var hud = new GameObject(name);
            hud.AddComponent<Animator>();
            hud.AddComponent<T>();
        }

        static T Rune<T>(string name, int column) where T : MonoBehaviour, new()
        {
            var rune = new GameObject(name);
            rune.transform.position = new Vector3(column * 0.32f, 5 * 0.32f, 0);
            rune.AddComponent<Animator>();
            Collide(rune, 0.1f, true);
            return rune.AddComponent<T>();
        }
    }
}
