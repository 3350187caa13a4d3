// Stand-in for the Unity engine: an object's place, turn and size, its parent and children (not Unity's code).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform p;
        internal List<Transform> kids = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        // The parent's position plus the local one (a parent's turn and size are left out).
        public Vector3 position
        {
            get { return p == null ? localPosition : p.position + localPosition; }
            set { localPosition = p == null ? value : value - p.position; }
        }

        public Quaternion rotation
        {
            get { return p == null ? localRotation : p.rotation * localRotation; }
            set { localRotation = p == null ? value : Quaternion.Inverse(p.rotation) * value; }
        }

        // Moves the object under the new parent, keeping its place and turn in the world.
        public Transform parent
        {
            get { return p; }
            set
            {
                if (value == p) return;
                Vector3 at = position;
                Quaternion turn = rotation;
                if (p != null) p.kids.Remove(this);
                p = value;
                if (p != null) p.kids.Add(this);
                position = at;
                rotation = turn;
                PlayerLoop.Sync(gameObject, true);
            }
        }

        public int childCount { get { return kids.Count; } }

        public Transform GetChild(int index) { return kids[index]; }

        // The direct child of that name.
        public Transform FindChild(string name)
        {
            foreach (Transform k in kids) if (k.name == name) return k;
            return null;
        }

        // Moves along the object's own axes.
        public void Translate(Vector3 translation)
        {
            position += rotation * translation;
        }

        public void Rotate(Vector3 eulerAngles)
        {
            localRotation = localRotation * Quaternion.Euler(eulerAngles);
        }
    }
}
