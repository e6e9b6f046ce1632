// Stand-in for the Unity engine's player loop (UnityEngine): the part of the host that runs the
// scripts. Engine is not a Unity type: the host program (example/) and the tests drive it.
// Application, Time, coroutines and the yield instructions are Unity's public face of it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object waitingFor;
        internal float resumeAt;
        internal bool done;
        internal int frame; // the frame it last ran in: `yield return null` resumes in a later one
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";
        public static void LoadLevel(string name) => Engine.pendingLevel = (name, null);

        public static AsyncOperation LoadLevelAsync(string name)
        {
            var op = new AsyncOperation();
            Engine.pendingLevel = (name, op);
            return op;
        }

        public static void Quit()
        {
            Engine.QuitRequested = true;
            Engine.Happen("quit");
        }
    }

    public static class Engine
    {
        // Set by the host: builds the named level's objects (the stand-in holds no scene).
        public static Action<string> LevelBuilder;
        public const double FrameLength = 0.02;

        public static readonly List<Drawn> Drawn = new List<Drawn>();
        public static readonly List<string> Happenings = new List<string>();
        public static bool QuitRequested { get; internal set; }

        private static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly HashSet<Object> kept = new HashSet<Object>();
        private static readonly List<Object> toDestroy = new List<Object>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<Event> queued = new List<Event>();
        private static List<MonoBehaviour> toWake;
        internal static (string name, AsyncOperation op)? pendingLevel;
        private static bool mouseHeld;
        private static double realTime, gameTime, levelTime;
        private static int frameNumber;

        public static void Reset()
        {
            foreach (var go in objects) go.destroyed = true;
            objects.Clear();
            kept.Clear();
            toDestroy.Clear();
            coroutines.Clear();
            queued.Clear();
            Drawn.Clear();
            Happenings.Clear();
            Physics.Reset();
            toWake = null;
            pendingLevel = null;
            mouseHeld = false;
            QuitRequested = false;
            Input.pointer = new Vector2(0f, Screen.height);
            Input.frameEvents = new List<Event>();
            Event.current = null;
            Time.timeScale = 1f;
            Time.deltaTime = Time.time = Time.timeSinceLevelLoad = Time.realtimeSinceStartup = 0f;
            realTime = gameTime = levelTime = 0.0;
            Application.loadedLevelName = "";
            AudioListener.volume = 1f;
            QualitySettings.currentLevel = QualityLevel.Good;
            Screen.showCursor = true;
            GUI.Begin();
        }

        // ---- the host's side ----

        public static IEnumerable<GameObject> LiveObjects() => objects.Where(go => !go.destroyed).ToList();

        public static void LoadLevel(string name)
        {
            Application.LoadLevel(name);
            LoadPendingLevel();
        }

        public static void Queue(Event e) => queued.Add(e);

        public static void Key(KeyCode key, EventType type, char character = '\0') =>
            Queue(new Event { type = type, keyCode = key, character = character, mousePosition = Input.pointer });

        public static void Mouse(EventType type)
        {
            mouseHeld = type == EventType.MouseDown;
            Queue(new Event { type = type, button = 0, mousePosition = Input.pointer });
        }

        // x, y in GUI coordinates; a move with the button held is a drag.
        public static void MoveMouse(float x, float y)
        {
            Input.pointer = new Vector2(x, y);
            if (mouseHeld) Queue(new Event { type = EventType.MouseDrag, button = 0, mousePosition = Input.pointer });
        }

        public static void Frame()
        {
            frameNumber++;
            // Kept in double so that 350 frames of 0.02 s make 7 s exactly.
            realTime += FrameLength;
            // realtimeSinceStartup counts frames of FrameLength rather than the wall clock, unlike
            // Unity. deltaTime is likewise a fixed FrameLength times timeScale, where Unity's
            // follows the real frame rate.
            Time.realtimeSinceStartup = (float)realTime;
            Time.deltaTime = (float)FrameLength * Time.timeScale;
            gameTime += Time.deltaTime;
            Time.time = (float)gameTime;
            levelTime += Time.deltaTime;
            Time.timeSinceLevelLoad = (float)levelTime;
            Input.frameEvents = queued.ToList();
            queued.Clear();

            foreach (var b in Behaviours().Where(b => !b.started))
            {
                b.started = true;
                if (Call(b, "Start") is IEnumerator routine) StartCoroutine(b, routine);
            }
            Physics.CheckTriggers();
            Each("Update");
            StepCoroutines();
            Each("LateUpdate");
            foreach (var e in Input.frameEvents) Gui(e);
            Drawn.Clear();
            Gui(new Event { type = EventType.Repaint, mousePosition = Input.pointer });
            Event.current = null;

            // Objects are destroyed after this frame's GUI passes, so they still draw once, where
            // Unity destroys them after the Update loop and before rendering.
            foreach (var obj in toDestroy.ToList()) DestroyNow(obj);
            toDestroy.Clear();
            LoadPendingLevel();
        }

        public static void Frames(float seconds)
        {
            for (int i = 0, n = (int)Math.Round(seconds / FrameLength); i < n; i++) Frame();
        }

        // ---- lifecycle ----

        private static IEnumerable<MonoBehaviour> Behaviours() => objects.Where(go => go.active && !go.destroyed)
            .SelectMany(go => go.components).OfType<MonoBehaviour>().Where(b => b.enabled && b.awoken && !b.destroyed).ToList();

        private static void Each(string message)
        {
            foreach (var b in Behaviours().Where(b => b.started && !b.destroyed && b.gameObject.active)) Call(b, message);
        }

        private static void Gui(Event e)
        {
            Event.current = e;
            // A script's GUI.depth stays from its last OnGUI; deeper scripts draw first, so behind.
            foreach (var b in Behaviours().OrderByDescending(b => b.guiDepth).Where(b => b.started && !b.destroyed && b.gameObject.active))
            {
                GUI.Begin();
                GUI.depth = b.guiDepth;
                Call(b, "OnGUI");
                b.guiDepth = GUI.depth;
            }
        }

        internal static void Register(GameObject go) => objects.Add(go);

        internal static Component AddComponent(GameObject go, Type type)
        {
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (go.GetComponent(req.m_Type0) == null) AddComponent(go, req.m_Type0);
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = go;
            go.components.Add(c);
            Serializer.Fill(c, 0);
            if (c is MonoBehaviour b)
            {
                if (toWake != null) toWake.Add(b);
                else if (go.active) Awake(b);
            }
            return c;
        }

        internal static void WakeUp(GameObject go)
        {
            if (toWake != null) return;
            foreach (var b in go.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList()) Awake(b);
        }

        // Awake, then UnityScript's Main (the script's top-level code).
        private static void Awake(MonoBehaviour b)
        {
            b.awoken = true;
            Call(b, "Awake");
            Call(b, "Main");
        }

        internal static void DestroyLater(Object obj)
        {
            if (obj) toDestroy.Add(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.Children.ToList()) DestroyNow(child.gameObject);
                foreach (var c in go.components.ToList()) DestroyNow(c);
                go.transform.parent?.Children.Remove(go.transform);
                objects.Remove(go);
            }
            else if (obj is Component c)
            {
                // Only OnDisable is called here; Unity also calls OnDestroy on a destroyed
                // behaviour, which this stub never does.
                if (c is MonoBehaviour b && b.enabled && b.awoken) Call(b, "OnDisable");
                c.gameObject.components.Remove(c);
            }
            obj.destroyed = true;
            kept.Remove(obj);
        }

        internal static void KeepOnLoad(Object target) =>
            kept.Add(target is Component c ? c.gameObject : target);

        private static void LoadPendingLevel()
        {
            if (pendingLevel == null) return;
            var (name, op) = pendingLevel.Value;
            pendingLevel = null;
            foreach (var go in objects.Where(go => !kept.Contains(Root(go))).ToList()) DestroyNow(go);
            Application.loadedLevelName = name;
            Time.timeSinceLevelLoad = 0f;
            levelTime = 0.0;
            toWake = new List<MonoBehaviour>();
            try { LevelBuilder?.Invoke(name); }
            finally
            {
                var woken = toWake;
                toWake = null;
                foreach (var b in woken.Where(b => !b.destroyed && b.gameObject.active)) Awake(b);
            }
            if (op != null) op.isDone = true;
            Happen("level: " + name);
        }

        private static GameObject Root(GameObject go)
        {
            while (go.transform.parent != null) go = go.transform.parent.gameObject;
            return go;
        }

        internal static GameObject Copy(GameObject source, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(source.name) { tag = source.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            // Only the source object's own components are copied, not its children, where Unity's
            // Instantiate clones the whole hierarchy.
            foreach (var c in source.components.Where(c => !(c is Transform)))
            {
                var clone = (Component)Activator.CreateInstance(c.GetType(), true);
                foreach (var f in Serializer.Fields(c.GetType())) f.SetValue(clone, f.GetValue(c));
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            foreach (var b in copy.components.OfType<MonoBehaviour>()) Awake(b);
            return copy;
        }

        // ---- messages ----

        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        private static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(mi => mi.Name == name && mi.GetParameters().Length <= 1)
                    .OrderByDescending(mi => mi.GetParameters().Length).FirstOrDefault();
            return methods[(type, name)] = m;
        }

        // Calls the method when the behaviour has one; an exception is logged, as Unity does.
        private static object Call(MonoBehaviour b, string name, object arg = null)
        {
            var m = Method(b.GetType(), name);
            if (m == null) return null;
            try
            {
                return m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { Serializer.Convert(arg, m.GetParameters()[0].ParameterType) });
            }
            catch (TargetInvocationException ex)
            {
                Debug.LogError($"{ex.InnerException.GetType().Name} in {b.GetType().Name}.{name}: {ex.InnerException.Message}");
                return null;
            }
        }

        // Every behaviour of the object that has the method gets it; IEnumerator results run as coroutines.
        internal static bool Send(GameObject go, string name, object value)
        {
            bool received = false;
            foreach (var b in go.components.OfType<MonoBehaviour>().ToList())
            {
                if (Method(b.GetType(), name) == null) continue;
                received = true;
                if (Call(b, name, value) is IEnumerator routine) StartCoroutine(b, routine);
            }
            return received;
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, routine = routine };
            Advance(co);
            if (!co.done) coroutines.Add(co);
            return co;
        }

        private static void Advance(Coroutine co)
        {
            try
            {
                if (!co.routine.MoveNext()) { co.done = true; return; }
            }
            catch (Exception ex)
            {
                Debug.LogError($"{ex.GetType().Name} in {co.owner.GetType().Name} coroutine: {ex.Message}");
                co.done = true;
                return;
            }
            co.frame = frameNumber;
            co.waitingFor = co.routine.Current;
            if (co.waitingFor is WaitForSeconds w) co.resumeAt = Time.time + w.seconds;
        }

        private static void StepCoroutines()
        {
            foreach (var co in coroutines.ToList())
            {
                if (co.owner.destroyed || !co.owner.gameObject.active) { co.done = true; }
                else if (co.frame != frameNumber && co.waitingFor switch
                {
                    WaitForSeconds _ => Time.time >= co.resumeAt,
                    AsyncOperation op => op.isDone,
                    Coroutine inner => inner.done,
                    _ => true,
                }) Advance(co);
                if (co.done) coroutines.Remove(co);
            }
        }

        internal static void Happen(string what) => Happenings.Add(what);
    }
}
