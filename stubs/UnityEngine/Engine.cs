// Stand-in for the Unity engine's player loop (UnityEngine): frames, messages, coroutines, Invoke, scenes,
// mouse and key input, and the log. Not part of Unity's API: the host program (player/) drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Each frame advances game time by exactly 0.02 s times timeScale, unlike Unity, where the
        /// frame time follows the real clock.
        /// </summary>
        public const float FrameTime = 0.02f;
        const float FixedStep = 0.02f;

        /// <summary>The scene list: names and builders, in build order (index 0 first).</summary>
        public static readonly List<KeyValuePair<string, Action>> Scenes = new List<KeyValuePair<string, Action>>();
        public static bool QuitRequested;
        public static string PersistentDataPath = string.Empty, DataPath = string.Empty;
        public static int ScreenWidth = 1080, ScreenHeight = 1920;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static string loadedName = string.Empty;
        internal static int loadedIndex = -1;
        internal static float timeScale = 1f;
        internal static bool inFixedUpdate;
        internal static double now, loadTime;
        internal static string guiClick;
        internal static readonly HashSet<KeyCode> keysThisFrame = new HashSet<KeyCode>();

        static readonly List<string> log = new List<string>();
        static readonly HashSet<KeyCode> keysQueued = new HashSet<KeyCode>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Timer> timers = new List<Timer>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static readonly FrameScheduler scheduler = new FrameScheduler();
        static int nextOrder, frameCount;
        static bool building, pressQueued, releaseQueued, held;
        static object pendingLoad;
        static double fixedTime;
        static GameObject hover, lastHit, pressed;

        sealed class Routine { public MonoBehaviour owner; public IEnumerator body; public int kind, frame; public double resumeAt; }
        sealed class Timer { public MonoBehaviour owner; public string method; public double at; }

        /// <summary>Clears the engine as a new run of the program finds it.</summary>
        public static void Reset(string persistentDataPath, string dataPath)
        {
            Scenes.Clear();
            Unload();
            lock (log) log.Clear();
            PersistentDataPath = persistentDataPath;
            DataPath = dataPath;
            QuitRequested = false;
            timeScale = 1f;
            now = loadTime = fixedTime = 0;
            loadedName = string.Empty;
            loadedIndex = -1;
            pendingLoad = null;
            keysQueued.Clear();
            guiClick = null;
            TouchScreenKeyboard.current = null;
            PlayerPrefs.Load();
        }

        public static string[] TakeLog()
        {
            lock (log) { string[] lines = log.ToArray(); log.Clear(); return lines; }
        }

        internal static void Log(string line) { lock (log) log.Add(line); }

        public static string LoadedScene { get { return loadedName; } }

        /// <summary>The active objects of the loaded scene, in creation order.</summary>
        public static IEnumerable<GameObject> SceneObjects()
        {
            return objects.Where(o => o.InScene && o.activeInHierarchy).ToList();
        }

        /// <summary>Takes an object out of the scene: it becomes a prefab, held in fields and instantiated.</summary>
        public static GameObject MakePrefab(GameObject go) { go.sceneRoot = false; return go; }

        public static void Hover(GameObject go) { hover = go; }
        public static void Press() { pressQueued = true; }
        public static void Release() { releaseQueued = true; }
        public static void PressKey(KeyCode key) { keysQueued.Add(key); }
        public static void ClickGui(string label) { guiClick = label; }

        public static void LoadNow(string sceneName) { RunOnScheduler(() => Load(sceneName)); }

        internal static void RequestLoad(object scene) { Log("LoadLevel: " + scene); pendingLoad = scene; }

        /// <summary>One frame of FrameTime seconds: input, Start, FixedUpdate, Update, timers and coroutines, OnGUI, end of frame, scene load.</summary>
        public static void Frame() { RunOnScheduler(FrameBody); }

        // Tasks continued from a frame (Parse queries) run on this scheduler, between frames.
        static void RunOnScheduler(Action body)
        {
            var task = new Task(body);
            task.RunSynchronously(scheduler);
            if (task.Exception != null) Log("Exception: " + task.Exception.InnerException);
        }

        /// <summary>
        /// Sends Awake, Start, FixedUpdate, Update, OnGUI, the mouse messages and OnDestroy; unlike
        /// Unity, it never sends LateUpdate, OnEnable or OnDisable.
        /// </summary>
        static void FrameBody()
        {
            scheduler.RunQueued();
            frameCount++;
            now += FrameTime * timeScale;
            keysThisFrame.Clear();
            keysThisFrame.UnionWith(keysQueued);
            keysQueued.Clear();
            MouseMessages();
            RunStarts();
            fixedTime += FrameTime * timeScale;
            inFixedUpdate = true;
            while (fixedTime >= FixedStep - 1e-6)
            {
                fixedTime -= FixedStep;
                Broadcast("FixedUpdate");
            }
            inFixedUpdate = false;
            Broadcast("Update");
            RunTimers();
            RunRoutines(false);
            // OnGUI is called once a frame here, whereas Unity calls it several times a frame,
            // once for each GUI event such as layout and repaint.
            Broadcast("OnGUI");
            guiClick = null;
            RunRoutines(true);
            keysThisFrame.Clear();
            if (pendingLoad != null)
            {
                object scene = pendingLoad;
                pendingLoad = null;
                Load(scene);
            }
        }

        static void Load(object scene)
        {
            int index = scene is int ? (int)scene : Scenes.FindIndex(s => s.Key == (string)scene);
            if (index < 0 || index >= Scenes.Count)
            {
                Log("Scene '" + scene + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            Unload();
            loadedIndex = index;
            loadedName = Scenes[index].Key;
            loadTime = now;
            building = true;
            try { Scenes[index].Value(); }
            finally { building = false; }
            AwakePending();
        }

        static void Unload()
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour && ((MonoBehaviour)c).awoken) Send(c, "OnDestroy");
            foreach (GameObject go in objects)
            {
                go.destroyed = true;
                foreach (Component c in go.components) c.destroyed = true;
            }
            objects.Clear();
            components.Clear();
            routines.Clear();
            timers.Clear();
            hover = lastHit = pressed = null;
            held = pressQueued = releaseQueued = false;
        }

        internal static void Attach(GameObject go, Component c)
        {
            c.gameObject = go;
            c.order = nextOrder++;
            go.components.Add(c);
            components.Add(c);
        }

        static bool Live(Component c) { return !c.destroyed && c.gameObject.InScene && c.gameObject.activeInHierarchy; }

        /// <summary>Awake for each component of an active scene object that has not had it, in creation order.</summary>
        internal static void AwakePending()
        {
            if (building) return;
            // Awake follows creation order here, while Unity gives no fixed order between objects.
            for (int i = 0; i < components.Count; i++)
            {
                Component c = components[i];
                if (c.awoken || !Live(c)) continue;
                c.awoken = true;
                Send(c, "Awake");
            }
        }

        static void RunStarts()
        {
            bool any = true;
            while (any)
            {
                any = false;
                foreach (Component c in components.ToArray())
                {
                    var mb = c as MonoBehaviour;
                    if (mb == null || mb.started || !mb.awoken || !mb.enabled || !Live(mb)) continue;
                    mb.started = any = true;
                    Send(mb, "Start");
                }
            }
        }

        static void Broadcast(string message)
        {
            foreach (Component c in components.ToArray())
            {
                var mb = c as MonoBehaviour;
                if (mb != null && mb.started && mb.enabled && Live(mb)) Send(mb, message);
            }
        }

        static void SendTo(GameObject go, string message)
        {
            if (go == null || !go.InScene || !go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray()) if (c is MonoBehaviour) Send(c, message);
        }

        static void Send(Component c, string message)
        {
            MethodInfo m = FindMethod(c.GetType(), message);
            if (m == null) return;
            // A Start declared as IEnumerator only returns an iterator that is discarded, so its
            // body never runs, unlike Unity, which starts such a Start as a coroutine.
            try { m.Invoke(c, null); }
            catch (TargetInvocationException e) { LogException(c, message, e.InnerException); }
        }

        static void LogException(object owner, string method, Exception e)
        {
            Log(e.GetType().Name + ": " + e.Message + " (in " + owner.GetType().Name + "." + method + ")");
        }

        static MethodInfo FindMethod(Type type, string name)
        {
            string key = type.FullName + "." + name;
            MethodInfo found;
            lock (methods)
            {
                if (methods.TryGetValue(key, out found)) return found;
                for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                    found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                methods[key] = found;
            }
            return found;
        }

        // As Unity's SendMouseEvents: down, up or drag to the pressed object, then exit and enter.
        static void MouseMessages()
        {
            GameObject hit = hover != null && hover.InScene && hover.activeInHierarchy && TakesMouse(hover) ? hover : null;
            if (pressQueued)
            {
                pressQueued = false;
                held = true;
                pressed = hit;
                if (hit != null) SendTo(hit, "OnMouseDown");
            }
            else if (releaseQueued)
            {
                releaseQueued = held = false;
                // Only OnMouseUp is sent; Unity also sends OnMouseUpAsButton when the release
                // happens over the object that was pressed.
                if (pressed != null) SendTo(pressed, "OnMouseUp");
                pressed = null;
            }
            else if (held && pressed != null)
            {
                SendTo(pressed, "OnMouseDrag");
            }
            if (hit != lastHit)
            {
                if (lastHit != null) SendTo(lastHit, "OnMouseExit");
                if (hit != null) SendTo(hit, "OnMouseEnter");
                lastHit = hit;
            }
        }

        static bool TakesMouse(GameObject go)
        {
            BoxCollider collider = go.GetComponent<BoxCollider>();
            // An object with no BoxCollider still takes mouse messages here, whereas Unity sends
            // them only to objects with a collider.
            return collider == null || collider.enabled;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            if (Step(r)) routines.Add(r);
            return new Coroutine();
        }

        // Runs a coroutine to its next yield; false once it has ended.
        static bool Step(Routine r)
        {
            try
            {
                if (!r.body.MoveNext()) return false;
            }
            catch (Exception e)
            {
                LogException(r.owner, "coroutine", e);
                return false;
            }
            object y = r.body.Current;
            var wait = y as WaitForSeconds;
            // Any other yielded value, including the Coroutine returned by StartCoroutine, resumes
            // on the next frame, while Unity waits for a yielded coroutine to finish.
            r.kind = wait != null ? 1 : y is WaitForEndOfFrame ? 2 : 0;
            r.frame = frameCount;
            if (wait != null) r.resumeAt = now + wait.seconds - 1e-6;
            return true;
        }

        static void RunRoutines(bool endOfFrame)
        {
            foreach (Routine r in routines.ToArray())
            {
                if (!routines.Contains(r)) continue;
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); continue; }
                bool due = endOfFrame ? r.kind == 2 : r.kind == 0 ? r.frame < frameCount : r.kind == 1 && now >= r.resumeAt;
                if (due && !Step(r)) routines.Remove(r);
            }
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay)
        {
            timers.Add(new Timer { owner = owner, method = method, at = now + delay - 1e-6 });
        }

        static void RunTimers()
        {
            foreach (Timer t in timers.ToArray())
            {
                if (now < t.at || !timers.Remove(t) || t.owner.destroyed) continue;
                MethodInfo m = t.owner.GetType().GetMethod(t.method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (m == null) { Log("Trying to Invoke method: " + t.owner.GetType().Name + "." + t.method + " couldn't be called."); continue; }
                try { m.Invoke(t.owner, null); }
                catch (TargetInvocationException e) { LogException(t.owner, t.method, e.InnerException); }
            }
        }

        /// <summary>Copies an object, its components with their field values and its children; references
        /// inside the copied hierarchy point at the copy. The copy joins the loaded scene.</summary>
        internal static Object Clone(Object original, Vector3? position)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(source, null, map);
            copy.name = source.name + "(Clone)";
            copy.sceneRoot = true;
            if (position.HasValue) copy.transform.position = position.Value;
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component && !(pair.Key is Transform)) CopyFields((Component)pair.Key, (Component)pair.Value, map);
            AwakePending();
            return original is GameObject ? copy : map[original];
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag, active = source.active };
            map[source] = copy;
            map[source.transform] = copy.transform;
            if (parent != null) copy.transform.parent = parent;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localScale = source.transform.localScale;
            copy.transform.eulerAngles = source.transform.eulerAngles;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                var clone = (Component)Activator.CreateInstance(c.GetType(), true);
                Attach(copy, clone);
                map[c] = clone;
            }
            foreach (Transform child in source.transform.children.ToArray()) CopyTree(child.gameObject, copy.transform, map);
            return copy;
        }

        // Values, strings and engine objects (and arrays of them) are copied; other references keep the new instance's own.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(from);
                    Type ft = f.FieldType;
                    // List and other plain class fields keep the new instance's own value here,
                    // while Unity's Instantiate copies serialized lists into the clone.
                    if (ft.IsValueType || ft == typeof(string)) f.SetValue(to, value);
                    else if (typeof(Object).IsAssignableFrom(ft)) f.SetValue(to, Remap(value as Object, map));
                    else if (ft.IsArray && typeof(Object).IsAssignableFrom(ft.GetElementType()) && value != null)
                    {
                        var items = (Array)((Array)value).Clone();
                        for (int i = 0; i < items.Length; i++) items.SetValue(Remap(items.GetValue(i) as Object, map), i);
                        f.SetValue(to, items);
                    }
                }
            }
        }

        static Object Remap(Object o, Dictionary<Object, Object> map)
        {
            Object mapped;
            return !ReferenceEquals(o, null) && map.TryGetValue(o, out mapped) ? mapped : o;
        }

        sealed class FrameScheduler : TaskScheduler
        {
            readonly List<Task> queue = new List<Task>();
            protected override void QueueTask(Task task) { lock (queue) queue.Add(task); }
            protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued) { return TryExecuteTask(task); }
            protected override IEnumerable<Task> GetScheduledTasks() { lock (queue) return queue.ToArray(); }
            public void RunQueued()
            {
                Task[] tasks;
                lock (queue) { tasks = queue.ToArray(); queue.Clear(); }
                foreach (Task t in tasks) TryExecuteTask(t);
            }
        }
    }
}
