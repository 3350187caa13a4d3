// Stand-in for the Unity engine: camera, physics and audio parts, time, input, logging and small types (not Unity's code).
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fov = 60f;
        public Color backgroundColor;
    }

    public class Collider : Behaviour { }

    public class BoxCollider : Collider { }

    public class MeshCollider : Collider { }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Renderer : Component { }

    public class Material : Object { }

    public class AudioClip : Object { }

    // Nothing is heard: the source only knows whether it plays.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }

        public void PlayOneShot(AudioClip clip) { }
    }

    // Every frame is one fixed step of fixedDeltaTime; time starts at 0.
    public static class Time
    {
        internal static double now;
        public static float fixedDeltaTime = 0.02f;

        public static float time { get { return (float)now; } }
        public static float fixedTime { get { return (float)now; } }
        public static float deltaTime { get { return fixedDeltaTime; } }
    }

    public static class Input
    {
        public static bool multiTouchEnabled;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public sealed class HideInInspector : Attribute { }

    public sealed class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
