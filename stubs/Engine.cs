// Stand-in for Unity's player loop: not Unity. It holds the scene's objects, pending invokes and
// destroys, and runs frames: Awake, Start, Update, then time, due invokes and destroys.
using System;
using System.Collections.Generic;
using System.Linq;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour script, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static readonly List<(Object obj, double due)> destroys = new List<(Object, double)>();
        internal static double time;
        /// <summary>
        /// Every frame advances time by a fixed 1/60 s times timeScale, while Unity's frame time
        /// follows the real frame rate.
        /// </summary>
        internal static float frameTime = 1 / 60f;

        /// <summary>A fresh start: no objects, no saved prefs, time and time scale back to 0 and 1.</summary>
        public static void Reset()
        {
            ClearScene();
            PlayerPrefs.ints.Clear();
            time = 0;
            Time.timeScale = 1;
        }

        internal static void ClearScene()
        {
            foreach (var o in objects.ToList()) o.Remove();
            invokes.Clear();
            destroys.Clear();
        }

        public static void RunSeconds(float seconds) => RunFrames((int)Math.Round(seconds / frameTime));

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count; i++) Frame();
        }

        static IEnumerable<MonoBehaviour> Scripts() =>
            objects.ToList().SelectMany(o => o.components.ToList())
                .OfType<MonoBehaviour>().Where(s => !s.destroyed && s.gameObject.activeSelf);

        /// <summary>
        /// A frame here calls only Awake, Start and Update; Unity also calls OnEnable, FixedUpdate,
        /// LateUpdate and others.
        /// </summary>
        static void Frame()
        {
            foreach (var s in Scripts().Where(s => !s.awoken).ToList())
            {
                s.awoken = true;
                s.Call("Awake");
            }
            foreach (var s in Scripts().Where(s => s.enabled && !s.started).ToList())
            {
                s.started = true;
                s.Call("Start");
            }
            foreach (var s in Scripts().Where(s => s.enabled && s.started)) s.Call("Update");
            time += Time.deltaTime;
            foreach (var due in invokes.Where(i => i.due <= time).OrderBy(i => i.due).ToList())
            {
                invokes.Remove(due);
                if (!due.script.destroyed) due.script.Call(due.method);
            }
            foreach (var due in destroys.Where(d => d.due <= time).ToList())
            {
                destroys.Remove(due);
                due.obj.Remove();
            }
        }
    }
}
