using System.Collections.Generic;
using System.Linq;
using Example;
using UnityEngine;

// The engine's scene is one static world: tests take turns.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a scene as example/ builds it and runs frames, as the host does.</summary>
static class Game
{
    public static void Start(string scene, int seed)
    {
        Random.InitState(seed);
        Engine.sceneBuilder = Scenes.Build;
        Engine.LoadScene(scene);
    }

    public static void Run(int frames)
    {
        for (int i = 0; i < frames; i++)
            Engine.Step(0.02f);
    }

    /// <summary>The key goes down on the next frame, which runs.</summary>
    public static void Press(string key)
    {
        Input.PressKey(key);
        Run(1);
    }

    public static T Get<T>(string tag) => GameObject.FindWithTag(tag).GetComponent<T>();

    /// <summary>Holds the player's axes towards the target, a frame at a time, until it is there
    /// or a hole carries it off; then lets go.</summary>
    public static void Walk(string player, Vector2 target)
    {
        var (horizontal, vertical) = player == "Player1" ? ("Horizontal2", "Vertical2") : ("Horizontal", "Vertical");
        var body = GameObject.FindWithTag(player).transform;
        for (int frame = 0; frame < 500; frame++)
        {
            Vector2 from = body.position;
            float dx = target.x - from.x, dy = target.y - from.y;
            if (System.Math.Abs(dx) < 0.03f && System.Math.Abs(dy) < 0.03f)
                break;
            Input.SetAxis(horizontal, System.Math.Abs(dx) < 0.03f ? 0 : System.Math.Sign(dx));
            Input.SetAxis(vertical, System.Math.Abs(dy) < 0.03f ? 0 : System.Math.Sign(dy));
            Run(1);
            if (Distance(body.position, from) > 0.5f)
                break;
        }
        Input.SetAxis(horizontal, 0);
        Input.SetAxis(vertical, 0);
    }

    public static float Distance(Vector2 a, Vector2 b) => (float)System.Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));

    public static Vector3 At(string name) => GameObject.Find(name).transform.position;

    /// <summary>The live objects that carry T, such as the enemies of one kind.</summary>
    public static List<T> All<T>() => Engine.objects.Select(g => g.GetComponent<T>()).Where(c => c != null).ToList();
}
