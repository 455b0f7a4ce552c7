// Stand-in for the Unity engine, not the engine: Time, Input, scene loading, Debug and
// SerializeField, with only the members that src/, example/ and tests/ call.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    /// <summary>Axes hold their value until set again; keys go down for one frame.</summary>
    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<string> buttonsDown = new HashSet<string>();

        public static bool anyKeyDown { get; private set; }

        public static float GetAxisRaw(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0f;

        public static bool GetButtonDown(string buttonName) => buttonsDown.Contains(buttonName);

        /// <summary>Stand-in's own: holds an axis at a value.</summary>
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        /// <summary>Stand-in's own: the key or button goes down on the next frame.</summary>
        public static void PressKey(string name)
        {
            buttonsDown.Add(name);
            anyKeyDown = true;
        }

        internal static void EndFrame()
        {
            buttonsDown.Clear();
            anyKeyDown = false;
        }

        internal static void Reset()
        {
            axes.Clear();
            EndFrame();
        }
    }

    public static class Application
    {
        /// <summary>The named scene replaces this one at the end of the frame.</summary>
        public static void LoadLevel(string name) => Engine.requestedScene = name;
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class SerializeField : System.Attribute
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The named scene replaces this one at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Engine.requestedScene = sceneName;
    }

    public struct Scene
    {
        public bool isLoaded { get; internal set; }
    }
}
