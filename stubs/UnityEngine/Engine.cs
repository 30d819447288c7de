// Stand-in for the Unity engine: the frame loop, which Unity itself would run. Engine is the
// host's API (not Unity's): it steps frames, feeds input and pointer events, and resets the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine { public MonoBehaviour owner; public string name; public IEnumerator body; public float wait; public bool stopped; }
        class Timed { public Object owner; public float time; public Action action; }

        internal static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Timed> timers = new List<Timed>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static bool mouseDown;
        internal static Vector3 mousePosition;

        /// <summary>True once the game called Application.Quit.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>Destroys every object and clears time, input and pending work.</summary>
        public static void Reset()
        {
            foreach (var g in roots.ToList()) Object.Destroy(g);
            routines.Clear();
            timers.Clear();
            touching.Clear();
            keys.Clear();
            mouseDown = false;
            Time.timeScale = 1f;
            QuitRequested = false;
        }

        /// <summary>Runs one frame of the given length in seconds.</summary>
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            var components = All().SelectMany(g => g.components).ToList();
            foreach (var c in components) c.Tick(Time.deltaTime);
            var behaviours = components.OfType<MonoBehaviour>().ToList();
            foreach (var b in behaviours.Where(b => !b.started && Live(b)))
            {
                b.started = true;
                Send(b, "Start");
            }
            if (Time.timeScale > 0f)
            {
                // FixedUpdate runs once per frame with the frame's scaled deltaTime and is skipped
                // when timeScale is 0; Unity runs it on a fixed step, zero or more times per
                // frame.
                foreach (var b in behaviours.Where(Live)) Send(b, "FixedUpdate");
            }
            foreach (var b in behaviours.Where(Live)) Send(b, "Update");
            // Trigger messages are sent after Update in this stub; Unity sends them in its physics
            // step, before Update.
            CheckTriggers();
            foreach (var r in routines.ToList())
            {
                if (r.stopped || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
                else if ((r.wait -= Time.deltaTime) <= 0f) Advance(r);
            }
            foreach (var t in timers.ToList())
            {
                if ((t.time -= Time.deltaTime) > 0f) continue;
                timers.Remove(t);
                if (t.owner is null || !t.owner.destroyed) t.action();
            }
            keys.Clear();
        }

        public static void PressKey(KeyCode key) { keys.Add(key); }

        public static void SetMouse(bool down, float x)
        {
            mouseDown = down;
            mousePosition = new Vector3(x, mousePosition.y, 0f);
        }

        public static void PointerDown(GameObject go) { foreach (var h in go.components.OfType<IPointerDownHandler>().ToList()) h.OnPointerDown(new PointerEventData()); }
        public static void PointerUp(GameObject go) { foreach (var h in go.components.OfType<IPointerUpHandler>().ToList()) h.OnPointerUp(new PointerEventData()); }
        public static void PointerClick(GameObject go) { foreach (var h in go.components.OfType<IPointerClickHandler>().ToList()) h.OnPointerClick(new PointerEventData()); }

        static bool Live(Behaviour b) { return b.enabled && !b.destroyed && b.gameObject.activeInHierarchy; }

        internal static IEnumerable<GameObject> All()
        {
            return roots.ToList().Where(r => r.activeInHierarchy).SelectMany(r => r.GetComponentsInChildren()).Where(g => g.activeInHierarchy).ToList();
        }

        /// <summary>Calls the named method, public or not, with the given arguments if the object has it.</summary>
        internal static object Send(object target, string method, params object[] args)
        {
            var key = (target.GetType(), method);
            if (!methods.TryGetValue(key, out MethodInfo m))
            {
                for (Type t = target.GetType(); t != null && m == null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                methods[key] = m;
            }
            if (m == null) return null;
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        internal static void StartRoutine(MonoBehaviour owner, string name, IEnumerator body)
        {
            var r = new Routine { owner = owner, name = name, body = body };
            routines.Add(r);
            Advance(r);
        }

        internal static void StopRoutines(MonoBehaviour owner, string name)
        {
            foreach (var r in routines.Where(r => r.owner == owner && r.name == name)) r.stopped = true;
        }

        static void Advance(Routine r)
        {
            if (r.stopped) return;
            if (!r.body.MoveNext()) r.stopped = true;
            else r.wait = r.body.Current is WaitForSeconds w ? w.seconds : 0f;
        }

        internal static void Later(Object owner, float time, Action action)
        {
            timers.Add(new Timed { owner = owner, time = time, action = action });
        }

        static void CheckTriggers()
        {
            var colliders = All().SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled).OrderBy(c => c.id).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (Root(a.transform) == Root(b.transform) || !a.Overlaps(b)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    Tell(a, "OnTriggerEnter", b);
                    Tell(b, "OnTriggerEnter", a);
                }
            }
            foreach (var (a, b) in touching.Where(p => !now.Contains(p)))
            {
                Tell(a, "OnTriggerExit", b);
                Tell(b, "OnTriggerExit", a);
            }
            touching = now;
        }

        static Transform Root(Transform t) { while (t.parent != null) t = t.parent; return t; }

        static void Tell(Collider self, string message, Collider other)
        {
            if (self.destroyed || !self.gameObject.activeInHierarchy) return;
            foreach (var b in self.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(b, message, other);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return Engine.keys.Contains(key); }
        /// <summary>
        /// Only button 0 is reported here; Unity also reports the right and middle buttons.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && Engine.mouseDown; }
        public static Vector3 mousePosition { get { return Engine.mousePosition; } }
    }

    /// <summary>
    /// Only six keys exist in this stub; Unity's KeyCode covers every key and button.
    /// </summary>
    public enum KeyCode { None, Space, E, Q, R, Escape }

    public static class Application
    {
        /// <summary>
        /// This is a save folder beside the program here; Unity points this at a per-platform user
        /// data folder.
        /// </summary>
        public static string persistentDataPath = System.IO.Path.Combine(AppContext.BaseDirectory, "save");
        /// <summary>
        /// Only raises the flag; in a Unity player this closes the application.
        /// </summary>
        public static void Quit() { Engine.QuitRequested = true; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        /// <summary>
        /// Prints to standard output with a prefix; Unity logs an error to its console.
        /// </summary>
        public static void LogError(object message) { Console.WriteLine("error: " + message); }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1920 by 1080 here; Unity reports the current screen resolution.
        /// </summary>
        public static int width { get { return 1920; } }
        public static int height { get { return 1080; } }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class TextAsset : Object
    {
        public string text;
    }
}
