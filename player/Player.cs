/*
 * Drives the game as a text console. Main reads the arguments and picks a data folder, and the
 * constructor resets the Engine before the scene list is registered. Start loads the first scene,
 * and each later input line goes through Run until "quit", the end of input, or a quit request
 * from a script. Run turns a command into queued engine input (hover, press, release, key, GUI
 * click) and then steps frames. It returns what the scripts logged during those frames, and "show"
 * adds a text dump of the active scene objects. Each action is followed by SettleFrames extra
 * frames, so reactions a few frames later, such as a requested scene load, appear in the same
 * output.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: plays the engine host's part. It holds the scene list (Scenes), steps frames of 0.02 s
/// and turns typed commands into taps, drags and keys.
/// </summary>
public class Player
{
    /// <summary>
    /// Five frames of 0.02 s give 0.1 s of game time after each action; anything delayed longer
    /// shows only after a later wait command.
    /// </summary>
    const int SettleFrames = 5;

    public Player(string persistentDataPath, string dataPath, bool maths)
    {
        // Reset empties Engine.Scenes and reloads PlayerPrefs, so it has to run first; anything
        // registered before it would be lost.
        Engine.Reset(persistentDataPath, dataPath);
        Scenes.Register(maths);
    }

    /// <summary>Loads the named scene, or the one the scene list starts with.</summary>
    public string Start(string scene)
    {
        // LoadNow builds the scene and sends Awake at once, while Start waits for the first of
        // these frames; with no name the first registered scene is used, and an empty list throws
        // here.
        Engine.LoadNow(scene ?? Engine.Scenes[0].Key);
        Frames(SettleFrames);
        return Log();
    }

    public static int Main(string[] args)
    {
        bool maths = args.Contains("--maths");
        // The first argument not starting with "--" names the scene; "--maths" alone gives
        // "levelSelection", and with neither the null falls through to the first registered scene
        // in Start.
        string scene = args.FirstOrDefault(a => !a.StartsWith("--")) ?? (maths ? "levelSelection" : null);
        // The environment value is used exactly as given, while the default local-data folder gets
        // "wordsearch" plus a trailing '/'.
        string data = Environment.GetEnvironmentVariable("WORDSEARCH_DATA")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "wordsearch") + "/";
        Directory.CreateDirectory(data);
        var player = new Player(data, AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'), maths);
        Console.Write(player.Start(scene));
        string line;
        // Each of quit request, end of input or a "quit" line ends the loop, and every one of them
        // returns 0.
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "quit") break;
            Console.Write(player.Run(line));
        }
        return 0;
    }

    /// <summary>Runs one command and returns what it printed: what the scripts logged meanwhile, or the screen.</summary>
    public string Run(string commandLine)
    {
        // Splits once only: "drag A B" gives the command "drag" and the argument "A B".
        string[] parts = commandLine.Trim().Split(new[] { ' ' }, 2);
        string arg = parts.Length > 1 ? parts[1].Trim() : string.Empty;
        string result = null;
        switch (parts[0])
        {
            case "tap": result = Tap(arg); break;
            case "drag": result = Drag(arg); break;
            case "key":
                KeyCode key;
                // Key names are matched case-sensitively against KeyCode, so "Escape" works and
                // "escape" does not; a bad name returns before any frame and leaves the log for
                // the next command.
                if (!Enum.TryParse(arg, out key)) return "no key " + arg + "\n";
                Engine.PressKey(key);
                // The extra first frame moves the queued key into keysThisFrame, where scripts can
                // read it during that single frame.
                Frames(1 + SettleFrames);
                break;
            case "type":
                if (!TouchScreenKeyboard.Type(arg)) result = "no keyboard is open";
                Frames(SettleFrames);
                break;
            case "slide": result = Slide(arg); break;
            case "gui":
                Engine.ClickGui(arg);
                Frames(1 + SettleFrames);
                break;
            case "wait":
                float seconds;
                if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) return "wait SECONDS\n";
                // "wait 1" gives 1 / 0.02 = 50 frames; a negative value gives a negative count, so
                // no frame runs.
                Frames((int)Math.Round(seconds / Engine.FrameTime));
                break;
            // Shows the state as it stands, with no frame stepped.
            case "show": return Log() + Show();
            case "": return string.Empty;
            // An unknown word runs no frame and leaves any logged lines for the next command.
            default: return "commands: tap NAME, drag FROM TO, key Escape, type TEXT, slide NAME VALUE, gui LABEL, wait SECONDS, show, quit\n";
        }
        return Log() + (result == null ? string.Empty : result + "\n");
    }

    static void Frames(int count)
    {
        // Stops early once a script requests quitting, leaving the remaining frames unrun.
        for (int i = 0; i < count && !Engine.QuitRequested; i++) Engine.Frame();
    }

    static string Log()
    {
        return string.Concat(Engine.TakeLog().Select(l => l + "\n"));
    }

    static GameObject Find(string name)
    {
        // Takes the first match in creation order, so among objects sharing a name, such as the
        // fifty "level" buttons, only the first can be reached.
        return Engine.SceneObjects().FirstOrDefault(o => o.name == name);
    }

    /// <summary>A press and release on the object, or its UI Button's onClick where it has one.</summary>
    string Tap(string name)
    {
        GameObject target = Find(name);
        if (target == null) return "no object " + name;
        Button button = target.GetComponent<Button>();
        if (button != null)
        {
            // A Button's listeners run at once, without a frame, and a non-interactable button is
            // ignored without a message.
            if (button.interactable) button.onClick.Invoke();
        }
        else
        {
            // Three frames: the hover frame sends OnMouseEnter, and the press and release get a
            // frame each, because a frame's mouse step handles only one of them.
            Engine.Hover(target);
            Engine.Frame();
            Engine.Press();
            Engine.Frame();
            Engine.Release();
            Engine.Frame();
        }
        Frames(SettleFrames);
        return null;
    }

    /// <summary>Press on FROM, move over TO, release.</summary>
    string Drag(string arg)
    {
        string[] names = arg.Split(' ');
        // Only the first two names count; with a single name "to" is null and the command is
        // refused.
        GameObject from = Find(names[0]), to = names.Length > 1 ? Find(names[1]) : null;
        if (from == null || to == null) return "drag FROM TO: no such objects";
        Engine.Hover(from);
        Engine.Frame();
        Engine.Press();
        Engine.Frame();
        Engine.Hover(to);
        Engine.Frame();
        // The second frame over TO is needed because the first sends OnMouseDrag before
        // OnMouseEnter, so a drag handler that reads the entered cell sees TO only on the second
        // frame.
        Engine.Frame();
        Engine.Release();
        Engine.Frame();
        Frames(SettleFrames);
        return null;
    }

    /// <summary>Moves a slider to VALUE and lets go.</summary>
    string Slide(string arg)
    {
        string[] parts = arg.Split(' ');
        GameObject target = Find(parts[0]);
        Slider slider = target == null ? null : target.GetComponent<Slider>();
        float value;
        // The value is parsed with the invariant culture, so "0.5" works whatever the machine's
        // locale.
        if (slider == null || parts.Length < 2 || !float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out value)) return "slide NAME VALUE: no such slider";
        slider.value = value;
        // Invoking onEndDrag stands for letting go of the handle, which is what StartSlider's
        // resetCamera listens to.
        slider.onEndDrag.Invoke();
        Frames(SettleFrames);
        return null;
    }

    /// <summary>The screen as text.</summary>
    public static string Show()
    {
        var s = new StringBuilder();
        s.AppendLine("scene " + Engine.LoadedScene);
        foreach (GameObject o in Engine.SceneObjects())
        {
            TextMesh mesh = o.GetComponent<TextMesh>();
            Text text = o.GetComponent<Text>();
            Button button = o.GetComponent<Button>();
            BoxCollider collider = o.GetComponent<BoxCollider>();
            Slider slider = o.GetComponent<Slider>();
            LineRenderer line = o.GetComponent<LineRenderer>();
            SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
            Image image = o.GetComponent<Image>();
            // The cast to Vector2 drops z from the printed position.
            string at = " at " + (Vector2)o.transform.position;
            if (mesh != null) s.AppendLine("text " + o.name + " \"" + mesh.text + "\" " + Hex(mesh.color) + at);
            if (text != null) s.AppendLine("text " + o.name + " \"" + text.text + "\"");
            // A UI Button takes priority; a BoxCollider on an object without a TextMesh is also
            // listed as a button, "pressable" or "off" by its enabled flag.
            if (button != null) s.AppendLine("button " + o.name + (button.interactable ? " pressable" : " locked"));
            else if (collider != null && mesh == null) s.AppendLine("button " + o.name + (collider.enabled ? " pressable" : " off") + at);
            if (slider != null) s.AppendLine("slider " + o.name + " " + slider.value + (Hidden(o) ? " hidden" : string.Empty));
            if (line != null) s.AppendLine("strip " + o.name + " " + line.positions[0] + " " + line.positions[1] + " " + Hex(line.startColor));
            if (sprite != null && sprite.enabled && mesh == null) s.AppendLine("sprite " + o.name);
            // Images are printed by full path because the star images share names such as "star1"
            // under every button.
            if (image != null && image.enabled) s.AppendLine("image " + PathOf(o));
        }
        Camera camera = Camera.main;
        if (camera != null) s.AppendLine("camera " + camera.transform.position);
        s.AppendLine("time scale " + Time.timeScale);
        return s.ToString();
    }

    static string Hex(Color c)
    {
        // Each channel is scaled to 0..255 and rounded: (205/255, 154/255, 249/255) prints as
        // #CD9AF9.
        return string.Format("#{0:X2}{1:X2}{2:X2}", (int)Math.Round(c.r * 255), (int)Math.Round(c.g * 255), (int)Math.Round(c.b * 255));
    }

    static bool Hidden(GameObject o)
    {
        // Starts at the object itself, so its own disabled Canvas also counts.
        for (Transform t = o.transform; t != null; t = t.parent)
        {
            Canvas canvas = t.gameObject.GetComponent<Canvas>();
            if (canvas != null && !canvas.enabled) return true;
        }
        return false;
    }

    static string PathOf(GameObject o)
    {
        // Builds the path from the root down: root "level", child "stars" and leaf "star1" give
        // "level/stars/star1".
        return o.transform.parent == null ? o.name : PathOf(o.transform.parent.gameObject) + "/" + o.name;
    }
}
