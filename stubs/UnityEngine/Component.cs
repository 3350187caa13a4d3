// Stand-in for the Unity engine: components, behaviours that switch on and off, and scripts (not Unity's code).
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public Camera camera { get { return gameObject.camera; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }

        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
    }

    public class Behaviour : Component
    {
        bool en = true;
        internal bool awoken, on, started;

        // A disabled behaviour gets no Update or FixedUpdate.
        public bool enabled
        {
            get { return en; }
            set
            {
                if (en == value) return;
                en = value;
                Sync();
            }
        }

        // Awake when the object is first active; OnEnable and OnDisable as it goes on and off; an inactive object's coroutines end.
        internal void Sync()
        {
            if (gameObject.held || dead) return;
            if (!awoken && gameObject.activeInHierarchy)
            {
                awoken = true;
                PlayerLoop.Call(this, "Awake");
            }
            bool act = gameObject.activeInHierarchy;
            if (on != (act && en))
            {
                on = !on;
                PlayerLoop.Call(this, on ? "OnEnable" : "OnDisable");
            }
            if (!act) PlayerLoop.jobs.RemoveAll(j => ReferenceEquals(j.owner, this) && j.co != null);
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time)
        {
            InvokeRepeating(methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            PlayerLoop.jobs.Add(new PlayerLoop.Job { owner = this, name = methodName, due = Time.now + time, repeat = repeatRate });
        }

        public void CancelInvoke(string methodName)
        {
            PlayerLoop.jobs.RemoveAll(j => ReferenceEquals(j.owner, this) && j.co == null && j.name == methodName);
        }

        // Runs the named method (private too) at once up to its first yield.
        public void StartCoroutine(string methodName)
        {
            // A name with no such method throws here, while Unity only logs that the coroutine
            // couldn't be started.
            Begin((IEnumerator)PlayerLoop.Find(GetType(), methodName).Invoke(this, null), methodName);
        }

        /// <summary>
        /// Returns nothing, unlike Unity, whose StartCoroutine gives back a Coroutine that another
        /// coroutine can yield on.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Begin(routine, null);
        }

        public void StopCoroutine(string methodName)
        {
            PlayerLoop.jobs.RemoveAll(j => ReferenceEquals(j.owner, this) && j.co != null && j.name == methodName);
        }

        void Begin(IEnumerator routine, string methodName)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.Log("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return;
            }
            var job = new PlayerLoop.Job { owner = this, name = methodName, co = routine };
            PlayerLoop.jobs.Add(job);
            if (!job.Step()) PlayerLoop.jobs.Remove(job);
        }
    }
}
