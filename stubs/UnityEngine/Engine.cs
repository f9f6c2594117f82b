// A stand-in for the Unity engine: time, the log, the keyboard, rigidbodies, colliders and the
// engine's own part, the running scene and its frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public enum KeyCode { UpArrow, LeftArrow, RightArrow }

    // A press or a release made between frames is seen in the next frame only.
    public static class Input
    {
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
    }

    // Unity's default force mode, with mass 1, no gravity and no drag.
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        internal Vector3 force;

        public void AddForce(Vector3 force) => this.force += force;
    }

    // The stand-in's colliders are plain spheres of radius 0.5 at their object's position.
    public class Collider : Component
    {
    }

    public static class Engine
    {
        public static readonly List<GameObject> scene = new List<GameObject>();
        static readonly HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();

        public static void Press(KeyCode key) => Input.down.Add(key);
        public static void Release(KeyCode key) => Input.up.Add(key);

        // Runs one frame as Unity orders it: each script's Start once before its first Update; the
        // rigidbodies move and new contacts are reported; Update on every script; destroyed objects
        // leave.
        public static void Frame(float seconds)
        {
            Time.time += seconds;
            Time.deltaTime = seconds;
            var scripts = scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (var body in scene.Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null))
            {
                body.velocity += body.force * seconds;
                body.force = default;
                body.transform.position += body.velocity * seconds;
            }
            Contacts();
            foreach (var script in scripts)
                Call(script, "Update");
            Input.down.Clear();
            Input.up.Clear();
            scene.RemoveAll(o => o.destroyed);
            touching.RemoveWhere(pair => pair.Item1.destroyed || pair.Item2.destroyed);
        }

        // Runs frames of 1/60 s for that many seconds.
        public static void Frames(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds * 60); i++)
                Frame(1 / 60f);
        }

        // OnTriggerEnter, once a touch, on both objects; at least one of them must have a Rigidbody.
        static void Contacts()
        {
            var objects = scene.Where(o => o.GetComponent<Collider>() != null).ToList();
            for (int i = 0; i < objects.Count; i++)
                for (int j = i + 1; j < objects.Count; j++)
                {
                    GameObject a = objects[i], b = objects[j];
                    bool touch = (a.GetComponent<Rigidbody>() != null || b.GetComponent<Rigidbody>() != null)
                        && (a.transform.position - b.transform.position).magnitude < 1;
                    if (!touch)
                        touching.Remove((a, b));
                    else if (touching.Add((a, b)))
                    {
                        Tell(a, b.GetComponent<Collider>());
                        Tell(b, a.GetComponent<Collider>());
                    }
                }
        }

        static void Tell(GameObject o, Collider other)
        {
            foreach (var script in o.components.OfType<MonoBehaviour>().ToList())
                Call(script, "OnTriggerEnter", other);
        }

        // Unity calls its scripts' private methods by name.
        static void Call(MonoBehaviour script, string method, params object[] args)
        {
            if (!script.gameObject.destroyed)
                script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);
        }

        // Empties the scene and starts time again.
        public static void Reset()
        {
            scene.Clear();
            touching.Clear();
            Input.down.Clear();
            Input.up.Clear();
            Time.time = 0;
            Time.deltaTime = 0;
        }
    }
}
