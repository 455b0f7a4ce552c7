// Stand-in for the Unity engine, not the engine: Animator, Rigidbody2D, colliders and Camera, with
// only the members that src/, example/ and tests/ call. No rendering, no physics solver.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Keeps its parameters; plays no clips.</summary>
    public class Animator : Component
    {
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        Dictionary<string, string> clipEvents = new Dictionary<string, string>();

        /// <summary>Stand-in's own: the clip that this trigger starts ends in an event that calls
        /// the method, as the animator-controller asset would hold it.</summary>
        public void TieEvent(string trigger, string method) => clipEvents[trigger] = method;

        /// <summary>A trigger stays set (read it with GetBool); a tied one sends its message at the
        /// end of the frame.</summary>
        public void SetTrigger(string name)
        {
            parameters[name] = true;
            if (clipEvents.TryGetValue(name, out var method))
                Engine.clipEvents.Add((gameObject, method));
        }

        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetFloat(string name, float value) => parameters[name] = value;
        public void SetInteger(string name, int value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && (bool)v;
        public float GetFloat(string name) => parameters.TryGetValue(name, out var v) ? (float)v : 0f;
        public int GetInteger(string name) => parameters.TryGetValue(name, out var v) ? (int)v : 0;

        internal override Component CloneFor(GameObject owner)
        {
            var copy = (Animator)base.CloneFor(owner);
            copy.parameters = new Dictionary<string, object>(parameters);
            copy.clipEvents = new Dictionary<string, string>(clipEvents);
            return copy;
        }
    }

    /// <summary>Moves its transform where it is told; velocity is only kept.</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }

        public Vector2 position
        {
            get => transform.position;
            set => transform.position = new Vector3(value.x, value.y, transform.position.z);
        }

        public void MovePosition(Vector2 position) => this.position = position;
    }

    /// <summary>A circle: two colliders touch when their centres are closer than the sum of their radii.</summary>
    public class Collider2D : Component
    {
        public bool isTrigger;
        public float radius;
    }

    public class Collision2D
    {
        internal Collision2D(GameObject other) => gameObject = other;

        public GameObject gameObject { get; }
    }

    public class Camera : Component
    {
        public float orthographicSize;
    }
}
