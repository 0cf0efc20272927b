// A stand-in of the Unity engine: the device and the app's settings. PlayerPrefs are kept in memory;
// Quit, OpenURL, LoadLevel and Vibrate print what the device did and leave it here for the host to read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, float> values = new SortedDictionary<string, float>();

        public static IReadOnlyDictionary<string, float> All => values;

        public static bool HasKey(string key) => values.ContainsKey(key);

        public static float GetFloat(string key) => values.TryGetValue(key, out float value) ? value : 0;

        public static void SetFloat(string key, float value) => values[key] = value;

        public static void DeleteAll() => values.Clear();
    }

    public static class Time
    {
        /// <summary>Game time in seconds, scaled by timeScale.</summary>
        public static float time;
        public static float timeScale = 1;
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public static class Input
    {
        /// <summary>The device's tilt, set by the host.</summary>
        public static Vector3 acceleration;
    }

    public static class Application
    {
        public static bool quitRequested;
        public static string openedURL;
        public static int loadedLevel;

        public static void Quit()
        {
            quitRequested = true;
            Console.WriteLine("device: the app quits");
        }

        public static void OpenURL(string url)
        {
            openedURL = url;
            Console.WriteLine("device: opens " + url);
        }

        public static void LoadLevel(int index)
        {
            Engine.RequestLoad(index);
            Console.WriteLine("device: loads level " + index);
        }
    }

    public static class Handheld
    {
        public static int vibrations;

        public static void Vibrate()
        {
            vibrations++;
            Console.WriteLine("device: vibrates");
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>A stand-in of the engine's scene manager; the scripts only import its namespace.</summary>
    public static class SceneManager { }
}

namespace UnityEngine.EventSystems
{
    /// <summary>A stand-in of the engine's event system; the scripts only import its namespace.</summary>
    public class EventSystem { }
}
