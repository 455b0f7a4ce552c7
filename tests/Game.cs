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
}
