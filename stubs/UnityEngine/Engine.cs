// Stand-in for the Unity engine, which no registry serves: the frame loop, scene loads, time and
// saved preferences. Engine is the stand-in's own: Unity runs its loop out of sight, and here the
// host in play/ and the tests call it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public float due, rate;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int pendingLoad = -1;

        /// <summary>The build list's scene names; the index is Application.loadedLevel.</summary>
        public static string[] Scenes = new string[0];

        /// <summary>Builds the scene of that index once the old one is gone.</summary>
        public static Action<int> BuildScene;

        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>
        /// One frame: scaled time moves on by step, Start runs before a behaviour's first Update,
        /// then Update, OnGUI (which draws the frame's GUI anew), the Invokes that fell due, and a
        /// scene load asked for meanwhile.
        /// </summary>
        public static void Frame(float step)
        {
            Time.deltaTime = step * Time.timeScale;
            Time.time += Time.deltaTime;
            var behaviours = objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started && b.gameObject.activeSelf))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (var behaviour in behaviours.Where(b => b.started)) Send(behaviour, "Update");
            GUI.lastLabel = null;
            foreach (var behaviour in behaviours.Where(b => b.started)) Send(behaviour, "OnGUI");
            foreach (var invoke in invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).ToList())
            {
                if (!invokes.Contains(invoke)) continue;
                if (invoke.rate > 0) invoke.due += invoke.rate;
                else invokes.Remove(invoke);
                Call(invoke.target, invoke.method);
            }
            FinishLoad();
        }

        /// <summary>Carries out a scene load that Application.LoadLevel asked for.</summary>
        public static void FinishLoad()
        {
            if (pendingLoad < 0) return;
            int index = pendingLoad;
            pendingLoad = -1;
            foreach (var gameObject in objects.ToList()) Object.Destroy(gameObject);
            invokes.Clear();
            Application.loadedLevel = index;
            BuildScene(index);
        }

        internal static void Load(int index, string scene)
        {
            if (index >= 0 && index < Scenes.Length) pendingLoad = index;
            else Debug.Log("Scene " + scene + " couldn't be loaded: it is not in the build list.");
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float delay, float rate) =>
            invokes.Add(new Invocation { target = target, method = method, due = Time.time + delay, rate = rate });

        internal static void CancelInvoke(MonoBehaviour target) => invokes.RemoveAll(i => i.target == target);

        // A message reaches only a live behaviour on an active object.
        internal static void Send(MonoBehaviour behaviour, string name, params object[] args)
        {
            if (behaviour != null && behaviour.gameObject.activeSelf) Call(behaviour, name, args);
        }

        static void Call(MonoBehaviour behaviour, string name, params object[] args)
        {
            if (behaviour == null) return;
            var key = (behaviour.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            try
            {
                method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                // Written out as Unity's console does; the frame goes on.
                Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        public static void LoadLevel(int index) => Engine.Load(index, index.ToString());
        public static void LoadLevel(string name) => Engine.Load(Array.IndexOf(Engine.Scenes, name), "'" + name + "'");
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime;
        public static float timeScale = 1f;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out var value) ? value : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }
}
