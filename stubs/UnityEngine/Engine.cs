// A stand-in of the Unity engine: its loop. One step is 0.02 s of game time; each enabled script of each
// active object gets Start once, then FixedUpdate (while Time.timeScale > 0) and Update; coroutines go on
// once their WaitForSeconds has passed; a level asked for by Application.LoadLevel is built at the end.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        public const float StepSeconds = 0.02f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<(MonoBehaviour owner, IEnumerator routine, float resume)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
        private static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        private static int? levelToLoad;

        /// <summary>Every object of the scene, active or not.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        public static GameObject Find(string name) => objects.Find(o => o.name == name);

        /// <summary>The host's builder of scene n, as the engine would load it from the build.</summary>
        public static void Register(int scene, Action build) => scenes[scene] = build;

        /// <summary>Forgets the scenes, the objects and all the device's state, as a new start of the app.</summary>
        public static void Reset()
        {
            objects.Clear();
            routines.Clear();
            scenes.Clear();
            levelToLoad = null;
            PlayerPrefs.DeleteAll();
            Time.time = 0;
            Time.timeScale = 1;
            AudioListener.pause = false;
            Input.acceleration = new Vector3(0, 0, 0);
            Application.quitRequested = false;
            Application.openedURL = null;
            Handheld.vibrations = 0;
        }

        /// <summary>Drops every object and builds scene n.</summary>
        public static void Load(int scene)
        {
            if (!scenes.TryGetValue(scene, out Action build))
            {
                Console.WriteLine($"scene {scene} is not in the build");
                return;
            }
            objects.Clear();
            routines.Clear();
            Application.loadedLevel = scene;
            build();
        }

        internal static void RequestLoad(int scene) => levelToLoad = scene;

        public static void Step()
        {
            foreach (MonoBehaviour script in Scripts()) script.Send("Start");
            if (Time.timeScale > 0)
                foreach (MonoBehaviour script in Scripts()) script.Send("FixedUpdate");
            foreach (MonoBehaviour script in Scripts()) script.Send("Update");
            Time.time += StepSeconds * Time.timeScale;
            foreach (var entry in routines.ToArray())
            {
                if (entry.resume > Time.time) continue;
                routines.Remove(entry);
                if (entry.owner.gameObject.activeInHierarchy) Resume(entry.owner, entry.routine);
            }
            if (levelToLoad is int scene)
            {
                levelToLoad = null;
                Load(scene);
            }
        }

        /// <summary>Runs the loop for that much time, in whole steps.</summary>
        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / StepSeconds); i++) Step();
        }

        /// <summary>Runs the routine to its next yield and keeps it until its wait has passed.</summary>
        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (!routine.MoveNext()) return;
            float wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
            routines.Add((owner, routine, Time.time + wait));
        }

        /// <summary>The enabled scripts of the active objects, each checked when its turn comes.</summary>
        private static IEnumerable<MonoBehaviour> Scripts() =>
            objects.ToArray().SelectMany(o => o.GetComponents<MonoBehaviour>())
                .Where(s => s.gameObject.activeInHierarchy && s.enabled);
    }
}
