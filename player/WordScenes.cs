/*
 * Builds the word-search scenes: the pack menu, the numbered-level page, the theme page and the
 * game. Each builder creates the camera and objects, adds script components and assigns their
 * references while the scene is being built, before any script receives Awake. The helpers here
 * and Obj, Label and Tappable from the rest of Scenes provide the naming and parenting that
 * Player's tap and show commands rely on.
 */
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>A UI button with its Text label; a tap runs onClick.</summary>
    static Button UIButton(string name, string label, float x, float y, GameObject parent = null)
    {
        GameObject go = Obj(name, x, y, parent);
        // The label is a child named "Text" at the button's own position.
        Add<Text>(Obj("Text", 0, 0, go)).text = label;
        return Add<Button>(go);
    }

    static void Back(string whereToGo)
    {
        Add<back>(Obj("back")).whereToGo = whereToGo;
    }

    static void PackScene()
    {
        MainCamera();
        for (int pack = 1; pack <= 4; pack++)
        {
            // Packs 1 to 4 are named "1" to "4" and stacked at y 2, 0, -2 and -4.
            Button button = UIButton(pack.ToString(), "Pack " + pack, 0, 4 - 2 * pack);
            button.onClick.AddListener(Add<goUI>(button.gameObject).on_Click);
        }
        Back("MenuScene");
    }

    static void LevelSelectionUI()
    {
        MainCamera();
        changeButtonAsperPack pack = Add<changeButtonAsperPack>(Obj("changeButtonAsperPack"));
        pack.btnArray = new Button[50];
        for (int i = 0; i < 50; i++)
        {
            // Five columns: i % 5 - 2 gives x from -2 to 2 and 5 - i / 5 gives y from 5 down to
            // -4, so i = 12 sits at x 0, y 3; every button is named "level".
            Button button = UIButton("level", string.Empty, i % 5 - 2, 5 - i / 5);
            button.onClick.AddListener(Add<loadLevelUI>(button.gameObject).On_Clicked);
            GameObject stars = Obj("stars", 0, 0, button.gameObject);
            // All six stars start disabled, so show lists none of them until a script enables one.
            for (int s = 1; s <= 6; s++) Add<Image>(Obj("star" + s, 0, 0, stars)).enabled = false;
            Add<levelPageTimeDisplay>(Add<Text>(Obj("time", 0, 0, stars)).gameObject);
            Add<levelPageScoreDisplay>(Add<Text>(Obj("score", 0, 0, stars)).gameObject);
            Add<showStarOnLevelUI>(stars);
            pack.btnArray[i] = button;
        }
        Back("packScene");
    }

    static void ThemeLevelSelection()
    {
        MainCamera();
        NameButtonsAsPerTheme names = Add<NameButtonsAsPerTheme>(Obj("NameButtonsAsPerTheme"));
        names.btnArray = new Button[50];
        for (int i = 0; i < 50; i++)
        {
            Button button = UIButton("theme", string.Empty, i % 5 - 2, 5 - i / 5);
            loadLevelUI level = Add<loadLevelUI>(button.gameObject);
            // Only the theme page sets levelThumbId, from 1 to 50 in grid order.
            level.levelThumbId = i + 1;
            button.onClick.AddListener(level.On_Clicked);
            // The star holder is named after the level number ("1" to "50"), and it holds three
            // stars where the level page holds six.
            GameObject stars = Obj((i + 1).ToString(), 0, 0, button.gameObject);
            for (int s = 1; s <= 3; s++) Add<Image>(Obj("star" + s, 0, 0, stars)).enabled = false;
            Add<Text>(stars);
            Add<showStarOnLevelUI>(stars);
            Add<ThemePageTimeDisplay>(stars);
            names.btnArray[i] = button;
        }
        Back("MenuScene");
    }

    static void WordGame()
    {
        MainCamera();
        WordGrid();
        Add<inGameTime>(Label("inGameTime", string.Empty, 3, 10).gameObject);
        Add<bestTime>(Label("bestTime", string.Empty, 5, 10).gameObject);
        GameObject strip = Obj("WinStrip", 0, 30);
        Label("txt_WinTime", string.Empty, 0, 2, strip);
        GameObject nextButton = Tappable("btn_next", 0, -3, strip);
        Add<SpriteRenderer>(Obj("arrow", 0, 0, nextButton)).enabled = false;
        // The next button starts hidden and untappable, since a disabled collider keeps mouse
        // messages away and makes show list it as "off".
        Add<SpriteRenderer>(nextButton).enabled = false;
        nextButton.GetComponent<BoxCollider>().enabled = false;
        Add<Animator>(nextButton).enabled = false;
        next next = Add<next>(nextButton);
        next.NextButton = nextButton;
        next.star1 = Star("star1", -1, strip);
        next.star2 = Star("star2", 0, strip);
        next.star3 = Star("star3", 1, strip);
        display_Score_TimeOnLevelClear display = Add<display_Score_TimeOnLevelClear>(strip);
        display.txtTime = Label("txt_time", string.Empty, -2, -1, strip);
        display.txtScore = Label("txt_score", string.Empty, 0, -1, strip);
        display.txtTotalScore = Label("txt_total", string.Empty, 2, -1, strip);
        next.time = display.txtTime.gameObject;
        next.score = display.txtScore.gameObject;
        next.total = display.txtTotalScore.gameObject;
        // Inactive objects drop out of the scene listing, so these texts do not appear in show
        // until something activates them.
        next.time.SetActive(false);
        next.score.SetActive(false);
        next.total.SetActive(false);
        WinObject(strip);
        Add<totalWords>(Label("totalWords", string.Empty, 1, 10).gameObject);
        Add<showLevelNumber>(Label("showLevelNumber", string.Empty, -1, 10).gameObject);
        Add<fontIssue>(Label("fontIssue", string.Empty, -2, 10).gameObject);
        Add<playerNumerText>(Label("playerNumerText", string.Empty, -4, 10).gameObject);
        QuitDialog();
    }

    static GameObject Star(string name, float x, GameObject strip)
    {
        GameObject star = Obj(name, x, 0, strip);
        Add<SpriteRenderer>(star);
        // Stars start inactive and are only referenced through next's fields.
        star.SetActive(false);
        return star;
    }
}
