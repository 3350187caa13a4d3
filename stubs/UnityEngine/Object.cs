// Stand-in for the Unity engine: the base of its objects, with copying and destroying (not Unity's code).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool dead;

        public virtual string name { get; set; }

        // A destroyed object equals null.
        public static bool operator ==(Object a, Object b)
        {
            bool an = (object)a == null || a.dead, bn = (object)b == null || b.dead;
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return o != null; }

        public static Object Instantiate(Object original)
        {
            Transform t = Owner(original).transform;
            return Instantiate(original, t.position, t.rotation);
        }

        // A root copy of the object with its children and components; their references into the original point into the copy.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = Copy(Owner(original), null, map);
            copy.name += "(Clone)";
            copy.transform.localPosition = position;
            copy.transform.localRotation = rotation;
            foreach (Object o in map.Values)
                if (o is Component && !(o is Transform))
                    for (Type t = o.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                        foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                            f.SetValue(o, Remap(f.GetValue(o), map));
            PlayerLoop.Sync(copy, true);
            return map[original];
        }

        static GameObject Copy(GameObject g, Transform parent, Dictionary<Object, Object> map)
        {
            var c = new GameObject(g.name) { tag = g.tag, act = g.act };
            Transform s = g.transform, t = c.transform;
            map[g] = c;
            map[s] = t;
            t.localPosition = s.localPosition;
            t.localRotation = s.localRotation;
            t.localScale = s.localScale;
            if (parent != null)
            {
                t.p = parent;
                parent.kids.Add(t);
            }
            foreach (Component k in g.comps)
                if (!(k is Transform))
                {
                    var n = (Component)k.MemberwiseClone();
                    n.gameObject = c;
                    if (n is Behaviour b) b.awoken = b.on = b.started = false;
                    c.comps.Add(n);
                    map[k] = n;
                }
            foreach (Transform k in s.kids) Copy(k.gameObject, t, map);
            return c;
        }

        // Arrays and lists are copied with their entries remapped; delegates are not copied, as in the engine.
        static object Remap(object v, Dictionary<Object, Object> map)
        {
            Object c;
            if (v is Object o) return map.TryGetValue(o, out c) ? c : o;
            if (v is Delegate) return null;
            if (v is object[] a)
            {
                a = (object[])a.Clone();
                for (int i = 0; i < a.Length; i++) a[i] = Remap(a[i], map);
                return a;
            }
            if (v is IList l && v.GetType().IsGenericType)
            {
                var n = (IList)Activator.CreateInstance(v.GetType());
                foreach (object e in l) n.Add(Remap(e, map));
                return n;
            }
            return v;
        }

        // A game object goes with its children, a component alone; at the end of the frame, or t seconds on.
        public static void Destroy(Object obj, float t = 0f)
        {
            PlayerLoop.kills.Add(new KeyValuePair<Object, double>(obj, Time.now + t));
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Owner(target).keep = true;
        }

        // The objects or components of that type on active scene objects.
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (GameObject g in PlayerLoop.all)
                if (g.activeInHierarchy)
                {
                    if (type.IsInstanceOfType(g)) found.Add(g);
                    foreach (Component c in g.comps) if (type.IsInstanceOfType(c)) found.Add(c);
                }
            return found.ToArray();
        }

        static GameObject Owner(Object o)
        {
            return o as GameObject ?? ((Component)o).gameObject;
        }
    }
}
