// Stand-in for the Unity engine: a scene object holding a transform and components (not Unity's code).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal List<Component> comps = new List<Component>();
        internal bool act = true, held, keep;
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            comps.Add(transform);
            PlayerLoop.all.Add(this);
            // Made by a scene or prefab builder: no messages until the builder is done.
            if (PlayerLoop.built != null)
            {
                held = true;
                PlayerLoop.built.Add(this);
            }
        }

        public Transform transform { get; private set; }

        public bool activeSelf { get { return act; } }

        public bool activeInHierarchy { get { return act && (transform.p == null || transform.p.gameObject.activeInHierarchy); } }

        public Camera camera { get { return GetComponent<Camera>(); } }

        // OnEnable or OnDisable on the components (children's too) that go on or off.
        public void SetActive(bool value)
        {
            if (act == value) return;
            act = value;
            PlayerLoop.Sync(this, true);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in comps) if (c is T t) return t;
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            var found = new List<T>();
            foreach (Component c in comps) if (c is T t) found.Add(t);
            return found.ToArray();
        }

        // This object's first, else its children's, depth first; active objects only.
        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy) return default(T);
            T c = GetComponent<T>();
            for (int i = 0; c == null && i < transform.kids.Count; i++) c = transform.kids[i].gameObject.GetComponentInChildren<T>();
            return c;
        }

        // On an active object it gets Awake and OnEnable at once.
        public T AddComponent<T>() where T : Component
        {
            var c = (T)Activator.CreateInstance(typeof(T));
            c.gameObject = this;
            comps.Add(c);
            (c as Behaviour)?.Sync();
            return c;
        }

        // Calls the method, private too, on every script here that has one.
        public void SendMessage(string methodName, object value = null)
        {
            PlayerLoop.catching++;
            try
            {
                foreach (Component c in comps.ToArray()) if (c is MonoBehaviour) PlayerLoop.Call(c, methodName, value);
            }
            finally
            {
                PlayerLoop.catching--;
            }
        }

        // The first active scene object of that name.
        public static GameObject Find(string name)
        {
            foreach (GameObject g in PlayerLoop.all) if (g.name == name && g.activeInHierarchy) return g;
            return null;
        }
    }
}
