/*
 * Stand-in for Unity's runtime services (Application, SceneManager, PlayerPrefs, Input, Time,
 * Random, SystemInfo, Debug, WaitForSeconds): not Unity, only the members the app's scripts call.
 * It runs as the Android device the app was made for; scene loads and opened URLs are handed to
 * Engine for the host, and PlayerPrefs keeps its values in memory for the app's run.
 */
using System;
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public enum RuntimePlatform { Android }

    public enum KeyCode { Escape }

    public static class Application
    {
        public static RuntimePlatform platform => RuntimePlatform.Android;

        public static string persistentDataPath
        {
            get
            {
                System.IO.Directory.CreateDirectory(Engine.DataPath);
                return Engine.DataPath;
            }
        }

        public static void LoadLevel(int index) { Engine.PendingScene = index; }

        public static void OpenURL(string url)
        {
            Engine.OpenedUrls.Add(url);
            Debug.Log("OpenURL " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static float GetFloat(string key, float defaultValue) =>
            values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;

        public static void SetFloat(string key, float value) { values[key] = value; }

        public static string GetString(string key, string defaultValue) =>
            values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;

        public static void SetString(string key, string value) { values[key] = value; }

        public static void DeleteAll() { values.Clear(); }
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key) => Engine.KeysHeld.Contains(key);
    }

    public static class Time
    {
        public static float deltaTime => Engine.DeltaTime;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>An int from min up to, not including, max.</summary>
        public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);
    }

    public static class SystemInfo
    {
        public static string deviceModel => Environment.MachineName;
        public static string operatingSystem => System.Runtime.InteropServices.RuntimeInformation.OSDescription;
    }

    public class WaitForSeconds
    {
        internal readonly float until;
        public WaitForSeconds(float seconds) { until = Engine.Time + seconds; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) { Engine.PendingScene = sceneBuildIndex; }
    }
}

namespace UnityEngine.SocialPlatforms
{
    // The scripts import this namespace and call nothing in it.
    internal static class Unused { }
}
