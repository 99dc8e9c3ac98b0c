/*
 * Register fills Engine.Scenes with name and builder pairs. Each builder is a plain method that
 * makes a camera and named objects through the small helpers here, and these helpers share no
 * state. The only shared field is the build flag, which picks the game builder for
 * Game_PlayCameraZoom.
 */
using System;
using UnityEngine;

/// <summary>
/// The scene list. Scene files are not written: for each scene the scripts load, a builder makes the
/// objects that scene's scripts find by name or hold in fields, and wires fields and events as the
/// editor would. Art is a blank placeholder; nothing decorative is made.
/// </summary>
public static partial class Scenes
{
    /// <summary>
    /// The Game_PlayCameraZoom lambda reads this each time the scene is built, not when it is
    /// registered.
    /// </summary>
    static bool mathsBuild;

    public static void Register(bool maths)
    {
        mathsBuild = maths;
        Add("Logo", Logo);
        Add("Splash", Splash);
        Add("HomeScene", HomeScene);
        Add("MenuScene", MenuScene);
        Add("packScene", PackScene);
        Add("levelSelectionUI", LevelSelectionUI);
        Add("themeLevelSelection", ThemeLevelSelection);
        // Both builds use one scene name. The flag decides whether the maths grid or the word grid
        // is built.
        Add("Game_PlayCameraZoom", () => { if (mathsBuild) MathsGame(); else WordGame(); });
        Add("DailyWordSearch", DailyWordSearch);
        Add("2PlayerNames", TwoPlayerNames);
        Add("2PlayerMode", TwoPlayerMode);
        Add("2PlayerWiningScene", TwoPlayerWiningScene);
        Add("levelSelection", LevelSelection);
        Add("levelPage", LevelPage);
        Add("FlurrySample", FlurrySample);
    }

    /// <summary>
    /// Only records the pair. Nothing is built until the engine runs the action.
    /// </summary>
    static void Add(string name, Action build)
    {
        Engine.Scenes.Add(new System.Collections.Generic.KeyValuePair<string, Action>(name, build));
    }

    /// <summary>
    /// x and y are local, so with a parent they are offsets from it; without one they are world
    /// positions. z is always 0.
    /// </summary>
    static GameObject Obj(string name, float x = 0, float y = 0, GameObject parent = null)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    /// <summary>
    /// The new() constraint limits T to components with a public parameterless constructor.
    /// </summary>
    static T Add<T>(GameObject go) where T : Component, new()
    {
        return go.AddComponent<T>();
    }

    static TextMesh Label(string name, string text, float x = 0, float y = 0, GameObject parent = null)
    {
        TextMesh mesh = Add<TextMesh>(Obj(name, x, y, parent));
        mesh.text = text;
        return mesh;
    }

    /// <summary>A sprite button: the collider that mouse messages need.</summary>
    static GameObject Tappable(string name, float x = 0, float y = 0, GameObject parent = null)
    {
        GameObject go = Obj(name, x, y, parent);
        Add<BoxCollider>(go);
        return go;
    }

    static GameObject GoButton(string name, string levelName, float x, float y)
    {
        // buttonEffect is added before Go, so both sit on the same tappable object.
        GameObject go = Tappable(name, x, y);
        Add<buttonEffect>(go);
        Add<Go>(go).levelName = levelName;
        return go;
    }

    static Camera MainCamera()
    {
        GameObject go = Obj("Main Camera");
        // The MainCamera tag is what lets Camera.main find this camera.
        go.tag = "MainCamera";
        // At z -10 the camera sits in front of everything the builders place at z 0.
        go.transform.position = new Vector3(0, 0, -10);
        return Add<Camera>(go);
    }

    static GameObject Prefab(string name)
    {
        return Engine.MakePrefab(new GameObject(name));
    }

    /// <summary>A grid's cell prefab: its letter, press effect, the collider that mouse messages need, and its handler T.</summary>
    static GameObject CellPrefab<T>() where T : Component, new()
    {
        GameObject cell = Prefab("Cell");
        Add<TextMesh>(cell);
        // CellTouch.Start fetches this Animator, and OnMouseEnter sets its cellEffect bool, so a
        // cell without it would fail on hover.
        Add<Animator>(cell);
        Add<BoxCollider>(cell);
        Add<T>(cell);
        return cell;
    }

    /// <summary>The word list's labels word1..word12, which PuzzleCreator fills.</summary>
    static void WordList()
    {
        // Row i sits at y 10 - i: word1 at y 9 down to word12 at y -2. CellTouch looks up "word" +
        // id by name to recolour a found word, so these names must match the word ids.
        for (int i = 1; i <= 12; i++) Label("word" + i, string.Empty, 7, 10 - i).color = Color.black;
    }

    static GameObject Cap(string name)
    {
        GameObject cap = Prefab(name);
        Add<SpriteRenderer>(cap);
        return cap;
    }

    /// <summary>The word game's grid (LoadGridAndSetWordsZoomCamera with CellTouch cells), its word list and live line.</summary>
    static LoadGridAndSetWordsZoomCamera WordGrid()
    {
        LoadGridAndSetWordsZoomCamera grid = Add<LoadGridAndSetWordsZoomCamera>(Obj("Grid"));
        // CellTouch cells get only the material here. The caps below go to the line, not to the
        // cells.
        grid.CellPrefab = CellPrefab<CellTouch>();
        grid.CellPrefab.GetComponent<CellTouch>().LineMaterial = new Material("strip");
        grid.txt_Level_No = Label("txt_Level_No", string.Empty, -3, 10);
        WordList();
        GameObject line = Obj("DrawLine");
        DrawLine drawLine = Add<DrawLine>(line);
        drawLine.lineRenderer = Add<LineRenderer>(line);
        drawLine.pos1 = Obj("pos1").transform;
        drawLine.pos2 = Obj("pos2").transform;
        // Each call makes a fresh pair of caps for this grid's line.
        drawLine.roundedCircleLeft = Cap("roundedCircleLeft");
        drawLine.roundedCircleRight = Cap("roundedCircleRight");
        return grid;
    }

    /// <summary>Win over a strip built inactive, with its star effect prefab.</summary>
    static Win WinObject(GameObject strip)
    {
        // Deactivating the strip also hides every child built on it before this call.
        strip.SetActive(false);
        Win win = Add<Win>(Obj("Win"));
        win.WinStrip = strip;
        win.starEffect = Prefab("starEffect");
        // The star prefab gets a sprite and RotateStar.
        Add<SpriteRenderer>(win.starEffect);
        Add<RotateStar>(win.starEffect);
        return win;
    }

    /// <summary>The in-game quit dialog: DialogueBox and its QuitPanel, off screen at x 25, with No and Yes.</summary>
    static void QuitDialog()
    {
        // At x 25 the panel is off screen. DialogueBox moves it to x 0 on Escape and back again on
        // a second press.
        GameObject panel = Obj("QuitPanel", 25, 0);
        Add<DialogueBox>(Obj("DialogueBox")).QuitPanel = panel;
        // noBtn holds the same panel so it can shut the dialog that DialogueBox opened.
        Add<noBtn>(Tappable("noBtn", -1, -1, panel)).QuitPanel = panel;
        Add<specificBack>(Tappable("yesBtn", 1, -1, panel));
    }

    static void Logo()
    {
        MainCamera();
        GameObject logo = Obj("logo");
        logoanimi script = Add<logoanimi>(logo);
        // logoanimi sets the bool named by animiobj on this Animator once its frame count reaches
        // its limit.
        script.animator = Add<Animator>(logo);
        script.animiobj = "play";
    }

    static void Splash()
    {
        MainCamera();
        Add<splash>(Obj("splash"));
        Add<RecordsCountFromParse>(Obj("RecordsCountFromParse"));
        Add<showAd>(Obj("showAd")).txtAdsStatus = Label("txtAdsStatus", string.Empty, 0, -4);
    }

    static void HomeScene()
    {
        MainCamera();
        Add<exit>(Obj("exit"));
        Add<loadAdd>(Obj("loadAdd"));
        Add<GetCountOfAllRowsInDB>(Obj("GetCountOfAllRowsInDB"));
        GoButton("btn_play", "MenuScene", 0, 3);
        Add<dailyLevelFromDataBase>(Tappable("btn_daily", 0, 1));
        GameObject online = Tappable("btn_daily_online", 0, 0);
        Add<buttonEffect>(online);
        Add<checkConnection>(online);
        Add<ParseDemo>(Tappable("ClickToCallParse", 0, -1));
        // The loader panel starts at y 15, away from the buttons, with its loading text as a
        // child.
        GameObject loader = Obj("Panel_loader", 0, 15);
        Add<LoaderHandler>(loader).loadingText = Label("txt_loading", "Loading", 0, -1, loader);
        Label("txt_ConnectionException", string.Empty, 0, -3);
        Add<Share>(Tappable("btn_share", -3, -6));
        Add<Share_And_Earn>(Tappable("btn_invite", -1, -6));
        Add<shareLink>(Tappable("btn_share_link", 1, -6));
        Add<rateUs>(Tappable("btn_rate", 3, -6));
    }

    static void MenuScene()
    {
        MainCamera();
        // Each Go holds the scene name to load, and that name must match one registered in
        // Register.
        GoButton("btn_play_regular", "packScene", 0, 2);
        GoButton("btn_play_Theme", "themeLevelSelection", 0, 0);
        GoButton("btn_two_player", "2PlayerNames", 0, -2);
    }

    static void FlurrySample()
    {
        MainCamera();
        Add<Sample>(Obj("Sample"));
    }
}
