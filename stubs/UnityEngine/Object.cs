// Stand-in for the Unity engine, not the engine: game objects, components and transforms, with
// only the members that src/, example/ and tests/ call.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Clones the game object with its children and components into the live scene,
        /// names the clone "(Clone)", places it and wakes its behaviours. Rotation is not kept.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var clone = ((GameObject)original).CloneInto(null);
            clone.name = original.name + "(Clone)";
            clone.transform.position = position;
            Engine.Awaken(clone);
            return clone;
        }

        /// <summary>Removes the game object and its children at the end of the frame.</summary>
        public static void Destroy(Object obj) => Engine.destroyQueue.Add((GameObject)obj);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isLive;

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }

        /// <summary>The scene that holds the object: loaded while the object is live.</summary>
        public Scene scene => new Scene { isLoaded = isLive };

        /// <summary>A new game object is live in the scene at once.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = Attach(new Transform());
            isLive = true;
            Engine.live.Add(this);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>Adds a component; a behaviour on a live object gets Awake at once.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = Attach(new T());
            if (isLive && component is MonoBehaviour behaviour)
                Engine.Send(behaviour, "Awake");
            return component;
        }

        public static GameObject Find(string name) => Engine.live.FirstOrDefault(g => g.name == name);

        public static GameObject FindWithTag(string tag) => Engine.live.FirstOrDefault(g => g.tag == tag);

        T Attach<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        internal GameObject CloneInto(Transform parent)
        {
            var copy = new GameObject(name) { tag = tag };
            foreach (var component in components.Where(c => !(c is Transform)))
                copy.Attach(component.CloneFor(copy));
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            copy.transform.eulerAngles = transform.eulerAngles;
            if (parent != null)
            {
                copy.transform.parent = parent;
                parent.children.Add(copy.transform);
            }
            foreach (var child in transform.children.ToList())
                child.gameObject.CloneInto(copy.transform);
            return copy;
        }

        internal IEnumerable<GameObject> Tree() =>
            new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Tree()));
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>A copy with the same field values, on another game object.</summary>
        internal virtual Component CloneFor(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        internal Transform parent;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Vector3 eulerAngles { get; set; }
        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        /// <summary>The parent's position plus the local one; parents are not rotated or scaled here.</summary>
        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        /// <summary>Adds to the z angle, kept in [0, 360).</summary>
        public void Rotate(float xAngle, float yAngle, float zAngle) =>
            eulerAngles = new Vector3(0, 0, ((eulerAngles.z + zAngle) % 360 + 360) % 360);

        /// <summary>Moves by the offset; Instantiate keeps no rotation, so local and world axes agree.</summary>
        public void Translate(Vector3 translation) => position += translation;

        /// <summary>Keeps the world position, as the engine's SetParent does by default.</summary>
        public void SetParent(Transform newParent)
        {
            var world = position;
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            position = world;
        }
    }
}
