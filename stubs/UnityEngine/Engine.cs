// Stand-in for the Unity engine, not the engine: the live scene and the frame step, the stand-in's
// own entry for example/ and tests/, which play the host's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> live = new List<GameObject>();
        internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
        internal static readonly List<(GameObject target, string method)> clipEvents = new List<(GameObject, string)>();
        internal static string requestedScene;
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Builds the named scene's objects; the host sets it.</summary>
        public static Action<string> sceneBuilder;

        public static string sceneName { get; private set; }

        /// <summary>The game objects in the live scene.</summary>
        public static IReadOnlyList<GameObject> objects => live;

        /// <summary>Drops the live scene and input, then builds the named scene.</summary>
        public static void LoadScene(string name)
        {
            Input.Reset();
            Replace(name);
        }

        /// <summary>A game object outside the live scene, to be instantiated: not updated, not found.</summary>
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name);
            live.Remove(prefab);
            prefab.isLive = false;
            return prefab;
        }

        /// <summary>One frame: Start before a behaviour's first Update, Update, contact messages,
        /// animation events, destroys, one-frame input, then a requested scene.</summary>
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            var behaviours = live.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (var behaviour in behaviours.Where(started.Add))
                Send(behaviour, "Start");
            foreach (var behaviour in behaviours)
                Send(behaviour, "Update");
            Contacts();
            foreach (var (target, method) in clipEvents.Distinct().ToList())
                if (target.isLive)
                    SendMessage(target, method, null);
            clipEvents.Clear();
            while (destroyQueue.Count > 0)
            {
                var gone = destroyQueue[0];
                destroyQueue.RemoveAt(0);
                if (gone.isLive)
                    Remove(gone);
            }
            Input.EndFrame();
            if (requestedScene != null)
                Replace(requestedScene);
        }

        internal static void Awaken(GameObject root)
        {
            foreach (var behaviour in root.Tree().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
                Send(behaviour, "Awake");
        }

        /// <summary>Calls the named method, private or public, if the behaviour has one.</summary>
        internal static void Send(MonoBehaviour behaviour, string method, object argument = null)
        {
            var key = (behaviour.GetType(), method);
            if (!methods.TryGetValue(key, out var info))
                methods[key] = info = key.Item1.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info != null)
                info.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null,
                    info.GetParameters().Length == 0 ? null : new[] { argument }, null);
        }

        static void SendMessage(GameObject target, string method, object argument)
        {
            foreach (var behaviour in target.components.OfType<MonoBehaviour>().ToList())
                Send(behaviour, method, argument);
        }

        static void Replace(string name)
        {
            foreach (var g in live)
                g.isLive = false;
            live.Clear();
            destroyQueue.Clear();
            clipEvents.Clear();
            started.Clear();
            touching.Clear();
            requestedScene = null;
            sceneName = name;
            sceneBuilder(name);
        }

        static void Remove(GameObject root)
        {
            root.transform.parent?.children.Remove(root.transform);
            foreach (var g in root.Tree().ToList())
            {
                foreach (var behaviour in g.components.OfType<MonoBehaviour>())
                    Send(behaviour, "OnDestroy");
                g.isLive = false;
                live.Remove(g);
            }
        }

        /// <summary>Enter, Stay and Exit to both objects of each pair that touches or stopped
        /// touching: trigger messages if either collider is a trigger, else collision messages.</summary>
        static void Contacts()
        {
            var colliders = live.Select(g => g.GetComponent<Collider2D>()).Where(c => c != null).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    var a = colliders[i];
                    var b = colliders[j];
                    if (((Vector2)(a.transform.position - b.transform.position)).magnitude < a.radius + b.radius)
                        now.Add((a, b));
                }
            foreach (var pair in now)
                Touch(pair, touching.Contains(pair) ? "Stay" : "Enter");
            foreach (var pair in touching.Where(p => !now.Contains(p) && p.Item1.gameObject.isLive && p.Item2.gameObject.isLive).ToList())
                Touch(pair, "Exit");
            touching = now;
        }

        static void Touch((Collider2D a, Collider2D b) pair, string phase)
        {
            if (pair.a.isTrigger || pair.b.isTrigger)
            {
                SendMessage(pair.a.gameObject, "OnTrigger" + phase + "2D", pair.b);
                SendMessage(pair.b.gameObject, "OnTrigger" + phase + "2D", pair.a);
            }
            else
            {
                SendMessage(pair.a.gameObject, "OnCollision" + phase + "2D", new Collision2D(pair.b.gameObject));
                SendMessage(pair.b.gameObject, "OnCollision" + phase + "2D", new Collision2D(pair.a.gameObject));
            }
        }
    }
}
