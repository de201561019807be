// Stand-in for the Unity player (Unity cannot run here): not Unity's API, but the part of the
// player that loads scenes, runs Awake, Start and Update, and steps coroutines in scaled time.
// The program that plays the engine's part sets BuildScene and Seen, then calls Start and Step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Builds the named scene's objects and sets their fields, as the scene file would.</summary>
        public static Action<string> BuildScene;

        /// <summary>Told each change a player would see, but none while a scene is being built.</summary>
        public static Action<string> Seen;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static double time;
        static bool building;

        /// <summary>A new run: PlayerPrefs empty, time running, and the first scene loaded.</summary>
        public static void Start(string firstScene)
        {
            PlayerPrefs.DeleteAll();
            Time.timeScale = 1f;
            Load(firstScene);
        }

        /// <summary>The old scene's objects and coroutines go; the named one is built, then every
        /// Awake runs, then every Start.</summary>
        internal static void Load(string name)
        {
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            Tell("scene: " + name);
            building = true;
            BuildScene(name);
            building = false;
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                Call(behaviour, "Awake");
            }
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                Call(behaviour, "Start");
            }
        }

        /// <summary>One frame: Update on the enabled behaviours of active objects, then the coroutines
        /// whose wait has passed.</summary>
        public static void Step(float frameLength)
        {
            Time.deltaTime = frameLength * Time.timeScale;
            time += Time.deltaTime;
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (behaviour.enabled && behaviour.gameObject.activeInHierarchy)
                {
                    Call(behaviour, "Update");
                }
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (time >= coroutine.resumeAt && coroutines.Remove(coroutine))
                {
                    Run(coroutine);
                }
            }
        }

        /// <summary>Runs a coroutine up to its next yield, and keeps it until its wait has passed.</summary>
        internal static void Run(Coroutine coroutine)
        {
            if (coroutine.routine.MoveNext())
            {
                coroutine.resumeAt = time + ((WaitForSeconds)coroutine.routine.Current).seconds;
                coroutines.Add(coroutine);
            }
        }

        internal static void Tell(string change)
        {
            if (!building && Seen != null)
            {
                Seen(change);
            }
        }

        /// <summary>Calls the behaviour's method of that name, private too, if it has one.</summary>
        internal static object Call(MonoBehaviour behaviour, string methodName)
        {
            MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return method?.Invoke(behaviour, null);
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal string methodName;
        internal IEnumerator routine;
        internal double resumeAt;
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime;
    }

    /// <summary>Kept in memory for the run, across scene loads.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return prefs.TryGetValue(key, out object value) && value is int number ? number : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            prefs[key] = value;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return prefs.TryGetValue(key, out object value) && value is float number ? number : defaultValue;
        }

        public static void DeleteAll()
        {
            prefs.Clear();
        }
    }
}
