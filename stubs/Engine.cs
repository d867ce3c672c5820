// Stand-in for the Unity engine's player loop, the part a host drives: each Frame calls Awake,
// Start and Update on the scripts, steps the coroutines and swaps the scene that
// SceneManager.LoadScene asked for, as Unity does at the end of a frame. Unity logs a script's
// exception and goes on; so does this.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        private class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public float until;
        }

        /// <summary>Game time that one frame takes at a time scale of 1.</summary>
        public const float frameTime = 0.02f;

        /// <summary>Builds the objects of the named scene; set by the host.</summary>
        public static Action<string> sceneBuilder;

        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> pendingAwake = new List<Component>();
        private static readonly List<Component> pendingStart = new List<Component>();
        private static readonly List<Component> started = new List<Component>();
        private static readonly List<Routine> routines = new List<Routine>();
        internal static string pendingScene;

        /// <summary>
        /// Each frame here advances game time by a fixed 0.02 seconds times Time.timeScale, not by
        /// the real elapsed time Unity uses. Awake also waits for the next Frame, whereas Unity
        /// runs it as soon as an active object is created.
        /// </summary>
        public static void Frame()
        {
            Time.deltaTime = frameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            Routine[] routinesOfFrame = routines.ToArray();

            foreach (Component component in pendingAwake.ToArray())
            {
                if (component.gameObject.activeInHierarchy)
                {
                    pendingAwake.Remove(component);
                    pendingStart.Add(component);
                    Call(component, "Awake");
                }
            }
            foreach (Component component in pendingStart.ToArray())
            {
                if (component.gameObject.activeInHierarchy)
                {
                    pendingStart.Remove(component);
                    started.Add(component);
                    Call(component, "Start");
                }
            }
            foreach (Component component in started.ToArray())
            {
                if (component.gameObject.activeInHierarchy && !component.gameObject.destroyed)
                {
                    Call(component, "Update");
                }
            }
            foreach (Routine routine in routinesOfFrame)
            {
                if (routine.owner.gameObject.destroyed || !routine.owner.gameObject.activeInHierarchy)
                {
                    routines.Remove(routine);
                }
                else if (Time.time >= routine.until && !Advance(routine))
                {
                    routines.Remove(routine);
                }
            }
            if (pendingScene != null)
            {
                LoadPendingScene();
            }
        }

        /// <summary>Empties the engine: no objects, no scene, time and stored values as at launch.</summary>
        public static void Reset()
        {
            objects.Clear();
            pendingAwake.Clear();
            pendingStart.Clear();
            started.Clear();
            routines.Clear();
            pendingScene = null;
            SceneManager.activeScene = string.Empty;
            Time.time = 0;
            Time.timeScale = 1;
            Application.quitRequested = false;
            Application.openedURLs.Clear();
            PlayerPrefs.values.Clear();
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            Routine routine = new Routine { owner = owner, steps = steps };
            // As in Unity, the coroutine runs at once up to its first yield.
            if (Advance(routine))
            {
                routines.Add(routine);
            }
        }

        private static bool Advance(Routine routine)
        {
            bool more;
            try
            {
                more = routine.steps.MoveNext();
            }
            catch (Exception e)
            {
                Debug.Log(e.ToString());
                return false;
            }
            // Only WaitForSeconds delays a coroutine here. Any other yielded value, a nested
            // IEnumerator included, resumes it on the next frame without being waited on, unlike
            // in Unity.
            routine.until = routine.steps.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
            return more;
        }

        /// <summary>
        /// Only Awake, Start and Update are ever called here; Unity also sends OnEnable,
        /// LateUpdate, OnDestroy and its other messages.
        /// </summary>
        private static void Call(Component component, string method)
        {
            MethodInfo info = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                info?.Invoke(component, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException.ToString());
            }
        }

        private static void LoadPendingScene()
        {
            string scene = pendingScene;
            pendingScene = null;
            foreach (GameObject gameObject in objects.ToArray())
            {
                Transform root = gameObject.transform;
                while (root.parent != null)
                {
                    root = root.parent;
                }
                if (!root.gameObject.persistente)
                {
                    gameObject.destroyed = true;
                    objects.Remove(gameObject);
                }
            }
            pendingAwake.RemoveAll(c => c.gameObject.destroyed);
            pendingStart.RemoveAll(c => c.gameObject.destroyed);
            started.RemoveAll(c => c.gameObject.destroyed);
            SceneManager.activeScene = scene;
            sceneBuilder?.Invoke(scene);
        }
    }
}
