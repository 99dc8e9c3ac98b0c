// Stand-in for the Unity engine's services (UnityEngine): time, application, input, player prefs, WWW,
// the log, the components that only hold state, the renderer's screenshot, the immediate GUI, and the
// Android device (intents, on-screen keyboard). It draws nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get { return Engine.inFixedUpdate ? 0.02f : Engine.FrameTime * Engine.timeScale; } }
        public static float timeScale { get { return Engine.timeScale; } set { Engine.timeScale = value; } }
        public static float timeSinceLevelLoad { get { return (float)(Engine.now - Engine.loadTime); } }
    }

    public static class Application
    {
        public static string persistentDataPath { get { return Engine.PersistentDataPath; } }
        public static string dataPath { get { return Engine.DataPath; } }
        public static bool isEditor { get { return false; } }
        public static string loadedLevelName { get { return Engine.loadedName; } }
        public static int loadedLevel { get { return Engine.loadedIndex; } }
        public static void LoadLevel(string name) { Engine.RequestLoad(name); }
        public static void LoadLevel(int index) { Engine.RequestLoad(index); }
        /// <summary>
        /// Only logs and raises a flag, instead of closing the application as Unity does.
        /// </summary>
        public static void Quit() { Debug.Log("Application.Quit"); Engine.QuitRequested = true; }
        /// <summary>
        /// Only logs the URL; Unity hands it to the system browser.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return Engine.keysThisFrame.Contains(key); }
    }

    public static class Screen
    {
        public static int width { get { return Engine.ScreenWidth; } }
        public static int height { get { return Engine.ScreenHeight; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
    }

    /// <summary>Kept in a file under persistentDataPath, one key a line, so values last from one run to the next.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        static string FilePath { get { return Path.Combine(Engine.PersistentDataPath, "PlayerPrefs.txt"); } }

        internal static void Load()
        {
            values.Clear();
            if (!File.Exists(FilePath)) return;
            foreach (string line in File.ReadAllLines(FilePath))
            {
                int tab = line.IndexOf('\t');
                if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
            }
        }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            string v;
            int i;
            return values.TryGetValue(key, out v) && int.TryParse(v, out i) ? i : defaultValue;
        }
        /// <summary>
        /// Writes the whole file on every change, whereas Unity keeps changes in memory until Save
        /// or quit.
        /// </summary>
        public static void SetInt(string key, int value) { values[key] = value.ToString(); Save(); }
        public static string GetString(string key) { string v; return values.TryGetValue(key, out v) ? v : string.Empty; }
        public static void SetString(string key, string value) { values[key] = value; Save(); }
        public static void DeleteAll() { values.Clear(); Save(); }
        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            File.WriteAllLines(FilePath, values.Select(p => p.Key + "\t" + p.Value));
        }
    }

    /// <summary>Reads file://PATH, and jar:file://APK!/ENTRY as the file ENTRY inside the folder APK.</summary>
    public class WWW
    {
        public WWW(string url)
        {
            string path = url.StartsWith("jar:file://") ? url.Substring(11).Replace("!/", "/") : url.StartsWith("file://") ? url.Substring(7) : url;
            bytes = File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
        }
        /// <summary>
        /// The file is read in the constructor, so the request is done at once; a missing file
        /// gives empty bytes with no error reported, unlike Unity.
        /// </summary>
        public bool isDone { get { return true; } }
        public byte[] bytes { get; private set; }
    }

    public class YieldInstruction { }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = string.Empty;
        public Color color { get; set; } = Color.white;
    }

    public class Material : Object
    {
        public Material(string name) { this.name = name; }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material material { get; set; }
    }

    public class SpriteRenderer : Renderer
    {
        public Color color { get; set; } = Color.white;
    }

    public class LineRenderer : Renderer
    {
        public readonly Vector3[] positions = new Vector3[2];
        public Color startColor { get; private set; } = Color.white;
        public void SetPosition(int index, Vector3 position) { positions[index] = position; }
        /// <summary>
        /// The end colour is ignored, and SetWidth below does nothing, unlike Unity's line
        /// renderer.
        /// </summary>
        public void SetColors(Color start, Color end) { startColor = start; }
        public void SetWidth(float start, float end) { }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { bools[name] = value; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider { }

    public class Canvas : Behaviour { }

    public class Camera : Behaviour
    {
        /// <summary>The loaded scene's camera.</summary>
        public static Camera main
        {
            // Picks the first enabled camera in the scene and ignores tags; Unity's Camera.main
            // returns the first enabled camera tagged MainCamera.
            get { return Engine.components.OfType<Camera>().FirstOrDefault(c => !c.destroyed && c.enabled && c.gameObject.InScene && c.gameObject.activeInHierarchy); }
        }
    }

    /// <summary>A blank picture of the screen's size; EncodeToPNG gives a real PNG (System.Drawing).</summary>
    public class Texture2D : Object
    {
        readonly int width, height;
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; }
        /// <summary>
        /// Copies nothing from the screen, unlike Unity; the constructor likewise ignores the
        /// format and mipmap arguments.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }
        public byte[] EncodeToPNG()
        {
            using (var bitmap = new System.Drawing.Bitmap(width, height))
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                return stream.ToArray();
            }
        }
    }

    public static class GUI
    {
        /// <summary>True in the OnGUI pass after the player clicked this label.</summary>
        public static bool Button(Rect position, string text) { return Engine.guiClick == text; }
    }

    /// <summary>The on-screen keyboard: the player types into the open one (Engine.Type).</summary>
    public class TouchScreenKeyboard
    {
        internal static TouchScreenKeyboard current;
        public string text { get; set; }
        public bool done { get; private set; }

        public static TouchScreenKeyboard Open(string text)
        {
            Debug.Log("TouchScreenKeyboard open");
            return current = new TouchScreenKeyboard { text = text ?? string.Empty };
        }

        /// <summary>Types into the open keyboard and closes it; false when none is open.</summary>
        public static bool Type(string text)
        {
            if (current == null) return false;
            current.text = text;
            current.done = true;
            current = null;
            return true;
        }
    }

    /// <summary>The Android device's Java objects: an intent records its action, type and extras; the
    /// activity's startActivity logs the intent it was handed.</summary>
    public class AndroidJavaObject
    {
        readonly string className;
        string action, type, uri;
        readonly SortedDictionary<string, object> extras = new SortedDictionary<string, object>();

        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        public T Call<T>(string methodName, params object[] args)
        {
            if (methodName == "setAction") action = (string)args[0];
            else if (methodName == "setType") type = (string)args[0];
            else if (methodName == "putExtra") extras[(string)args[0]] = args[1];
            else throw new NotSupportedException(className + "." + methodName);
            // Returns this same object cast to T rather than a Java result, so chained intent
            // calls keep working and any other T fails the cast.
            return (T)(object)this;
        }

        public void Call(string methodName, params object[] args)
        {
            if (methodName != "startActivity") throw new NotSupportedException(className + "." + methodName);
            Debug.Log("startActivity: " + args[0]);
        }

        public T GetStatic<T>(string fieldName)
        {
            if (fieldName == "currentActivity") return (T)(object)new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity");
            if (fieldName.StartsWith("ACTION_")) return (T)(object)("android.intent.action." + fieldName.Substring(7));
            if (fieldName.StartsWith("EXTRA_")) return (T)(object)("android.intent.extra." + fieldName.Substring(6));
            throw new NotSupportedException(className + "." + fieldName);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            if (methodName != "parse") throw new NotSupportedException(className + "." + methodName);
            return (T)(object)new AndroidJavaObject("android.net.Uri") { uri = (string)args[0] };
        }

        public override string ToString()
        {
            if (uri != null) return uri;
            return "Intent { act=" + action + " typ=" + type + " extras={" + string.Join(", ", extras.Select(e => e.Key + "=" + e.Value)) + "} }";
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
