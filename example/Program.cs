// The start: plays the host's part for the stand-in engine. Builds the scenes by name, reads input
// a line at a time ("[FRAMES] [Axis=VALUE ...] [Button ...]"), runs frames of 0.02 s and prints
// what the screens would show.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace Example
{
    static class Program
    {
        /// <summary>
        /// Every Step gets this delta, and State turns frames into seconds with it: 37 frames print
        /// t=0.74.
        /// </summary>
        const float FrameTime = 0.02f;
        /// <summary>
        /// sceneFrames counts the frames since the last scene build, leaving out the frame that did
        /// the build; placesDue marks a scenario whose layout has not been printed yet.
        /// </summary>
        static int loads, sceneFrames;
        static bool placesDue;

        static void Main(string[] args)
        {
            // An optional first argument goes to Random.InitState; an argument that int.Parse
            // can't read throws.
            if (args.Length > 0)
                UnityEngine.Random.InitState(int.Parse(args[0]));
            // Engine calls this for LoadScene and for a scene requested during a frame, after
            // emptying the live scene, so the counters restart with each build.
            Engine.sceneBuilder = name =>
            {
                Scenes.Build(name);
                loads++;
                sceneFrames = 0;
                placesDue = name == "scenario";
            };
            Engine.LoadScene("pressStart");
            Console.WriteLine(State());
            // Axes keep their value until set again, so the axes named on one line are zeroed when
            // the next line is read.
            var held = new List<string>();
            for (string line; (line = Console.ReadLine()) != null;)
            {
                var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
                int frames = 1;
                // For example, '50 Horizontal=1' holds the axis for 50 frames, one second; a count
                // of 0 or less steps nothing but still prints the state.
                if (words.Count > 0 && int.TryParse(words[0], out var count))
                {
                    frames = count;
                    words.RemoveAt(0);
                }
                foreach (var axis in held)
                    Input.SetAxis(axis, 0);
                held.Clear();
                foreach (var word in words)
                {
                    var parts = word.Split('=');
                    if (parts.Length == 2)
                    {
                        Input.SetAxis(parts[0], float.Parse(parts[1], CultureInfo.InvariantCulture));
                        held.Add(parts[0]);
                    }
                    // Every word, axis words too, presses a key of its name; Step ends with
                    // Input.EndFrame, so keys are down only in the line's first frame.
                    Input.PressKey(parts[0]);
                }
                // An empty line is the Enter key: one frame with a key down.
                if (line.Trim().Length == 0)
                    Input.PressKey("Return");
                for (int i = 0; i < frames; i++)
                {
                    // A frame that built a scene is not counted, since the hook has just zeroed
                    // sceneFrames; the new scene then prints t=0.00.
                    int before = loads;
                    Engine.Step(FrameTime);
                    if (loads == before)
                        sceneFrames++;
                }
                Console.WriteLine(State());
                // The layout prints once per scenario build, after a frame has run there, so its
                // behaviours have had Start and an Update.
                if (placesDue && sceneFrames > 0)
                {
                    Console.WriteLine(Places());
                    placesDue = false;
                }
            }
        }

        static string State()
        {
            var time = (sceneFrames * FrameTime).ToString("0.00", CultureInfo.InvariantCulture);
            if (Engine.sceneName != "scenario")
                return $"{Engine.sceneName} t={time}";
            var p1 = GameObject.FindWithTag("Player1").GetComponent<Player1Controller>();
            var p2 = GameObject.FindWithTag("Player2").GetComponent<Player2Controller>();
            // Counts cover live objects only, so prefabs are counted only once cloned; knives are
            // told by the tag bolaFuego that Scenes.Knife gives the knife prefab.
            return $"scenario t={time}"
                + $" | P1 {At(p1.transform.position)} salud {p1.salud} magia {p1.magia} enSub {p1.enSub} congelado {p1.congelado} muerto {p1.muerto}"
                + $" | P2 {At(p2.transform.position)} salud {p2.salud} magia {p2.magia} enSub {p2.enSub} congelado {p2.congelado} muerto {p2.muerto}"
                + $" | {Lens("Camera1")} | {Lens("Camera2")}"
                + $" | enemies {Count(g => g.GetComponent<BerenjenaController>() != null || g.GetComponent<PlatanoController>() != null || g.GetComponent<brocoliController>() != null || g.GetComponent<CalabasaController>() != null || g.GetComponent<esqueletoController>() != null)}"
                + $" portals {Count(g => g.GetComponent<PortalController>() != null)}"
                + $" pixels {Count(g => g.GetComponent<PixelSangre>() != null)}"
                + $" knives {Count(g => g.tag == "bolaFuego")}";
        }

        static string Places()
        {
            // Find returns null for a missing H1A, H1B, H2A or H2B, and reading its transform then
            // throws.
            var holes = new[] { "H1A", "H1B", "H2A", "H2B" }.Select(name => name + " " + At(GameObject.Find(name).transform.position));
            var portals = Engine.objects.Where(g => g.GetComponent<PortalController>() != null).Select(g => At(g.transform.position));
            var runes = Engine.objects.Where(g => g.name.StartsWith("Runa")).Select(g => g.name + " " + At(g.transform.position));
            return $"holes {string.Join(" ", holes)} | portals {string.Join(" ", portals)} | runes {string.Join(" ", runes)}";
        }

        static string Lens(string cameraTag)
        {
            var camera = GameObject.FindWithTag(cameraTag);
            return string.Format(CultureInfo.InvariantCulture, "{0} size {1:0.0} angle {2:0}",
                cameraTag, camera.GetComponent<Camera>().orthographicSize, camera.transform.eulerAngles.z);
        }

        static int Count(Func<GameObject, bool> what) => Engine.objects.Count(what);

        /// <summary>
        /// Drops z and keeps two decimals with a point under any locale: a player at column 2, row
        /// 5 prints (0.64, 1.60).
        /// </summary>
        static string At(Vector3 p) => string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00})", p.x, p.y);
    }
}
