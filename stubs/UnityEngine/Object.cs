// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// Transform): one world of game objects kept in static state, with the members the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// No == operator is defined, so a destroyed object still compares unequal to null; Unity's
    /// Object makes a destroyed object equal null.
    /// </summary>
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// Destruction happens at once here, children and components included; Unity's Destroy
        /// waits until after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj == null || obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray()) Destroy(child.gameObject);
                foreach (Component c in go.components.ToArray()) Destroy(c);
                go.destroyed = true;
                go.transform.SetParent(null);
                GameObject.world.Remove(go);
                return;
            }
            var component = (Component)obj;
            component.destroyed = true;
            component.gameObject.components.Remove(component);
            if (component is MonoBehaviour mb && mb.awoken) mb.Send("OnDestroy");
        }

        public static Object FindObjectOfType(Type type)
        {
            return GameObject.world.Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.transform.root.gameObject.kept = true;
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> world = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            world.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; }
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// No OnDisable is sent when an object goes inactive, nor by the enabled setter; Unity
        /// sends OnDisable in both cases.
        /// </summary>
        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            if (activeInHierarchy) Activate();
        }

        // Awake once, then OnEnable, on each script of this object and of its active children.
        void Activate()
        {
            foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToArray()) mb.Activate();
            foreach (Transform child in transform.children.ToArray())
                if (child.gameObject.activeSelf) child.gameObject.Activate();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (activeInHierarchy && component is MonoBehaviour mb) mb.Activate();
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name)
        {
            string[] parts = name.Split('/');
            return world.FirstOrDefault(g => g.activeInHierarchy && g.transform.Matches(parts));
        }

        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToArray()) mb.Send(methodName);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        bool _enabled = true;

        public bool enabled
        {
            get { return _enabled; }
            set
            {
                bool wasEnabled = _enabled;
                _enabled = value;
                if (value && !wasEnabled && this is MonoBehaviour mb && mb.awoken && gameObject.activeInHierarchy) mb.Send("OnEnable");
            }
        }
    }

    public enum Space { World }

    // No rotation: a child's position is its parent's position plus its localPosition.
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        Transform _parent;

        public Transform parent
        {
            get { return _parent; }
            set { SetParent(value); }
        }

        internal Transform root => _parent == null ? this : _parent.root;

        public Vector3 position
        {
            get { return _parent == null ? localPosition : _parent.position + localPosition; }
            set { localPosition = _parent == null ? value : value - _parent.position; }
        }

        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            _parent?.children.Remove(this);
            _parent = newParent;
            newParent?.children.Add(this);
            position = world;
        }

        public Transform GetChild(int index) => children[index];

        public void Translate(Vector3 translation, Space relativeTo)
        {
            position = position + translation;
        }

        // True when the names of this object and its ancestors end with the given path.
        internal bool Matches(string[] path)
        {
            Transform t = this;
            for (int i = path.Length - 1; i >= 0; i--, t = t._parent)
                if (t == null || t.gameObject.name != path[i]) return false;
            return true;
        }
    }
}
