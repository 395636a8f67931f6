// Stand-in for the Unity engine's player loop, clock and scene loading. The engine is not rebuilt:
// the example and the tests drive frames through PlayerLoop (a stand-in-only class), which calls
// Start, Update, due Invokes and coroutines as the engine would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    /// <summary>Stand-in only: runs frames, sends pause, loads scenes through a builder.</summary>
    public static class PlayerLoop
    {
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Tuple<MonoBehaviour, float, string>> invokes = new List<Tuple<MonoBehaviour, float, string>>();
        static readonly List<Tuple<MonoBehaviour, IEnumerator>> coroutines = new List<Tuple<MonoBehaviour, IEnumerator>>();
        static string pendingScene;

        /// <summary>Builds the scene of the given name after every root object was destroyed.</summary>
        public static Action<string> SceneBuilder;

        /// <summary>Receives exceptions thrown by the game's callbacks; when unset they are thrown on.</summary>
        public static Action<Exception> OnError;

        /// <summary>Set by Application.Quit.</summary>
        public static bool QuitRequested;

        /// <summary>One frame: Start of new behaviours, Update of active ones, then due Invokes and coroutines.</summary>
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            behaviours.RemoveAll(b => !b.IsLive);
            foreach (MonoBehaviour b in behaviours.ToList())
            {
                if (!b.started && b.IsLive && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            foreach (MonoBehaviour b in behaviours.ToList())
            {
                if (b.started && b.enabled && b.gameObject.activeInHierarchy) Call(b, "Update");
            }
            foreach (var due in invokes.Where(i => i.Item2 <= Time.time).OrderBy(i => i.Item2).ToList())
            {
                invokes.Remove(due);
                if (due.Item1.IsLive) Call(due.Item1, due.Item3);
            }
            foreach (var c in coroutines.ToList())
            {
                AsyncOperation wait = c.Item2.Current as AsyncOperation;
                if (wait != null && !wait.isDone) continue;
                coroutines.Remove(c);
                if (c.Item1.IsLive) Step(c.Item1, c.Item2);
            }
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                foreach (GameObject root in GameObject.Roots.ToList()) root.DestroyNow();
                SceneBuilder?.Invoke(scene);
            }
        }

        /// <summary>Sends OnApplicationPause(paused) to every behaviour that has it.</summary>
        public static void SendApplicationPause(bool paused)
        {
            foreach (MonoBehaviour b in behaviours.Where(b => b.IsLive).ToList()) Call(b, "OnApplicationPause", paused);
        }

        internal static void RequestScene(string name)
        {
            pendingScene = name;
        }

        internal static void Schedule(MonoBehaviour owner, float due, string methodName)
        {
            invokes.Add(Tuple.Create(owner, due, methodName));
        }

        internal static void Cancel(MonoBehaviour owner, string methodName)
        {
            invokes.RemoveAll(i => i.Item1 == owner && i.Item3 == methodName);
        }

        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            bool more = false;
            Guard(() => more = routine.MoveNext());
            if (more) coroutines.Add(Tuple.Create(owner, routine));
        }

        internal static void Call(MonoBehaviour b, string methodName, params object[] args)
        {
            for (Type t = b.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, args.Select(a => a.GetType()).ToArray(), null);
                if (m != null)
                {
                    Guard(() => m.Invoke(b, args));
                    return;
                }
            }
        }

        static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                if (OnError == null) ExceptionDispatchInfo.Throw(inner);
                OnError(inner);
            }
        }
    }
}
