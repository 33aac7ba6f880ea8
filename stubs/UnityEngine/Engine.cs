// Stand-in for the Unity engine: objects, components, one frame of the game loop, and the few
// value types and helpers that the plug-ins call. It is not the engine; the host drives each
// frame by calling MonoBehaviour.RunFrame.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private static int _lastId;
        private readonly int _id = ++_lastId;

        public string name { get; set; }

        public int GetInstanceID() { return _id; }
    }

    public class GameObject : Object
    {
        private readonly List<Component> _components = new List<Component>();

        public GameObject(string name) { this.name = name; }

        public Transform transform { get; } = new Transform();

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        /// <summary>Attaches a new component and calls its Awake; its Start waits for the next frame.</summary>
        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            _components.Add(component);
            MonoBehaviour.Call(component, "Awake");
            if (component is MonoBehaviour behaviour) MonoBehaviour.Added(behaviour);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (var component in _components)
                if (component is T found) return found;
            return default(T);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        private static readonly List<MonoBehaviour> _live = new List<MonoBehaviour>();
        private static readonly List<MonoBehaviour> _toStart = new List<MonoBehaviour>();

        internal static void Added(MonoBehaviour behaviour)
        {
            _live.Add(behaviour);
            _toStart.Add(behaviour);
        }

        /// <summary>
        /// One frame of the game loop: Start on each behaviour added since the last frame, then
        /// Update on every live behaviour that has one.
        /// </summary>
        public static void RunFrame()
        {
            var starting = _toStart.ToArray();
            _toStart.Clear();
            foreach (var behaviour in starting) Call(behaviour, "Start");
            foreach (var behaviour in _live.ToArray()) Call(behaviour, "Update");
        }

        /// <summary>Calls a parameterless message method by name, public or not, as the engine does.</summary>
        internal static void Call(object target, string message)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(message, flags, null, Type.EmptyTypes, null);
                if (method == null) continue;
                method.Invoke(target, null);
                return;
            }
        }
    }

    public class Transform
    {
        public Vector3 position { get; set; }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public static class Mathf
    {
        public static int Clamp(int value, int min, int max) { return value < min ? min : value > max ? max : value; }
        public static int Max(int a, int b) { return a > b ? a : b; }
    }

    public static class Time
    {
        private static readonly Stopwatch _clock = Stopwatch.StartNew();

        /// <summary>Seconds since start, from a real clock.</summary>
        public static float unscaledTime { get { return (float)_clock.Elapsed.TotalSeconds; } }
    }
}
