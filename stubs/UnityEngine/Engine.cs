/*
 * Not part of Unity: the stand-in engine's own state, which the host program reads and drives in
 * Unity's place. It holds the scene a script asked for, the keys held down, the URLs opened, the
 * game clock and the coroutines waiting to be resumed.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.StandIn
{
    public static class Engine
    {
        /// <summary>Scene number asked for by LoadLevel or LoadScene; the host loads it after the current call.</summary>
        public static int? PendingScene;
        public static readonly HashSet<KeyCode> KeysHeld = new HashSet<KeyCode>();
        public static readonly List<string> OpenedUrls = new List<string>();
        public static readonly List<Coroutine> Waiting = new List<Coroutine>();
        public static float DeltaTime = 0.1f;
        public static float Time;
        public static string DataPath = System.IO.Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-stand-in");

        /// <summary>Calls a script's message method (Awake, Start, Update), public or not, if it has one.</summary>
        public static void Call(object target, string method)
        {
            var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, Type.EmptyTypes, null);
            try
            {
                m?.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary>One frame: the clock moves on and each coroutine whose wait is over runs to its next yield.</summary>
        public static void Step()
        {
            Time += DeltaTime;
            foreach (var c in Waiting.ToArray())
            {
                if (!Ready(c.routine.Current)) continue;
                Waiting.Remove(c);
                if (c.routine.MoveNext()) Waiting.Add(c);
            }
        }

        static bool Ready(object wait)
        {
            if (wait is WWW www) return www.isDone;
            if (wait is WaitForSeconds seconds) return Time >= seconds.until;
            return true;
        }
    }
}
