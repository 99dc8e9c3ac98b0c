/*
 * Plays the word-search game through a scripted Run that taps, drags, waits and presses keys, then
 * checks the loaded scene, button states, texts, colours and values saved through PlayerPrefs and
 * PreferenceManager. The helpers at the top navigate from the home screen to a regular or theme
 * level, turn each word's start and end cells into a drag command, and read the star images of a
 * level button. Unlock values are written before navigating, so the selection screens see them
 * when they load. Many tests read LoadGridAndSetWordsZoomCamera.levelWordsList, which holds the
 * words of the level that is currently loaded.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WordGameTests
{
    /// <summary>
    /// The pack button is (level - 1) / 50 + 1, so level 50 is in pack 1, 51 in pack 2 and 200 in
    /// pack 4; an unlocked value of 0 leaves the stored MaxLevelUnlock as it is.
    /// </summary>
    static Run Level(int level, int unlocked = 0)
    {
        var run = new Run();
        if (unlocked > 0) PlayerPrefs.SetInt("MaxLevelUnlock", unlocked);
        run.Do("tap btn_play", "tap btn_play_regular", "tap " + ((level - 1) / 50 + 1), "tap " + level);
        return run;
    }

    /// <summary>
    /// The name is a theme button's label, such as "Animals 1", combining the theme and its number.
    /// </summary>
    static Run ThemeLevel(string name)
    {
        var run = new Run();
        run.Do("tap btn_play", "tap btn_play_Theme", "tap " + name);
        return run;
    }

    /// <summary>
    /// A word starting at (1,8) and ending at (1,5) becomes "drag Cell_1_8 Cell_1_5".
    /// </summary>
    static string Drag(LevelWordInfo w)
    {
        return "drag Cell_" + w.start_XY.x + "_" + w.start_XY.y + " Cell_" + w.end_XY.x + "_" + w.end_XY.y;
    }

    static void FindAll(Run run)
    {
        // ToArray builds every command from the current list before the first drag runs.
        run.Do(LoadGridAndSetWordsZoomCamera.levelWordsList.Select(Drag).ToArray());
    }

    static Button UIButton(string name) { return GameObject.Find(name).GetComponent<Button>(); }

    /// <summary>
    /// Reads the enabled flags of the first six children under the button's second child; the tests
    /// expect 2 stars as false,false,false,true,true,false and 3 stars with the last flag also
    /// true.
    /// </summary>
    static bool[] Stars(string button)
    {
        Transform stars = GameObject.Find(button).transform.GetChild(1);
        return Enumerable.Range(0, 6).Select(i => stars.GetChild(i).gameObject.GetComponent<Image>().enabled).ToArray();
    }

    [Fact]
    public void PacksOpenUpToTheUnlockedOneWithTheirFiftyLevels()
    {
        var run = new Run();
        // With 49, pack 2 stays locked, and tapping it leaves the game in packScene.
        PlayerPrefs.SetInt("MaxLevelUnlock", 49);
        run.Do("tap btn_play", "tap btn_play_regular");
        Assert.True(UIButton("1").interactable);
        Assert.False(UIButton("2").interactable);
        run.Do("tap 2");
        Assert.Equal("packScene", Engine.LoadedScene);
        PlayerPrefs.SetInt("MaxLevelUnlock", 50);
        // Escape goes back and the pack screen reloads, so the new unlock of 50 is read.
        run.Do("key Escape", "tap btn_play_regular");
        Assert.True(UIButton("2").interactable);
        Assert.False(UIButton("3").interactable);
        run.Do("tap 2");
        Assert.Equal("levelSelectionUI", Engine.LoadedScene);
        // Pack 2 lists only levels 51 to 100, and level 51 itself is still locked.
        Assert.NotNull(GameObject.Find("51"));
        Assert.NotNull(GameObject.Find("100"));
        Assert.Null(GameObject.Find("50"));
        Assert.False(UIButton("51").interactable);
    }

    [Fact]
    public void LevelButtonsShowStarsBestTimeAndScoreAndOnlyOpenLevelsStart()
    {
        var run = new Run();
        PlayerPrefs.SetInt("MaxLevelUnlock", 2);
        // The argument orders are (stars, level), (level, seconds) and (score, level); 125 seconds
        // shows as "02:05".
        PreferenceManager.SetNumberOfStar(2, 1);
        PreferenceManager.SetLevelBestTime(1, 125);
        PreferenceManager.SetScoreOfLevel(58, 1);
        run.Do("tap btn_play", "tap btn_play_regular", "tap 1");
        Assert.Equal(new[] { false, false, false, true, true, false }, Stars("1"));
        Assert.Contains("text time \"02:05\"", run.Show());
        Assert.Contains("text score \"58\"", run.Output);
        // Level 2 has no saved time, so its button shows "00:00".
        Assert.Contains("text time \"00:00\"", run.Output);
        Assert.False(UIButton("3").interactable);
        run.Do("tap 3");
        Assert.Equal("levelSelectionUI", Engine.LoadedScene);
        run.Do("tap 2");
        Assert.Equal("Game_PlayCameraZoom", Engine.LoadedScene);
        Assert.Equal("2", Run.Text("txt_Level_No").text);
    }

    [Fact]
    public void ThemeButtonsAreNamedAfterTheThemeTableAndLockedAboveTheThemeUnlock()
    {
        var run = new Run();
        // 3 stars and 65 seconds, shown as "01:05", go to theme 1; with no theme unlock set, theme
        // 2 stays locked.
        PreferenceManager.SetNumberOfStarTheme(3, 1);
        PreferenceManager.SetThemeLevelBestTime(1, 65);
        run.Do("tap btn_play", "tap btn_play_Theme");
        Assert.Contains("button Animals 1 pressable", run.Show());
        Assert.Contains("button Fruits 2 locked", run.Output);
        Assert.Contains("text 1 \"01:05\"", run.Output);
        Assert.Contains("image Animals 1/1/star3", run.Output);
        Assert.DoesNotContain("image Fruits 2/2/star1", run.Output);
        run.Do("tap Fruits 2");
        Assert.Equal("themeLevelSelection", Engine.LoadedScene);
        run.Do("tap Animals 1");
        Assert.Equal("Game_PlayCameraZoom", Engine.LoadedScene);
        // Theme levels leave the level number empty.
        Assert.Equal(string.Empty, Run.Text("txt_Level_No").text);
        Assert.Equal("nvnIt", Run.Text("word1").text);
    }

    [Fact]
    public void DraggingAWordFromStartToEndDrawsItsStripAndColoursItsLabelAndLetters()
    {
        var run = Level(1);
        Assert.Equal("karva{", Run.Text("word1").text);
        // The first word runs down column 1 from y 8 to y 5, and one cell can hold several
        // characters.
        Assert.Equal(new[] { "ka", "r", "va", "{" }, new[] { 8, 7, 6, 5 }.Select(y => Run.Text("Cell_1_" + y).text));
        run.Do("drag Cell_1_8 Cell_1_5");
        LineRenderer strip = GameObject.Find("Strip").GetComponent<LineRenderer>();
        Assert.Equal(GameObject.Find("Cell_1_8").transform.position, strip.positions[0]);
        Assert.Equal(GameObject.Find("Cell_1_5").transform.position, strip.positions[1]);
        // A found word gets a coloured strip, label and cells, while words not yet found keep a
        // black label.
        Assert.Contains("#B7E61E", run.Show().Split('\n').Single(l => l.StartsWith("strip Strip")));
        Assert.Contains("text word1 \"karva{\" #CD9AF9", run.Output);
        Assert.Contains("text Cell_1_6 \"va\" #47C8CA", run.Output);
        Assert.Contains("text word2 \"vavDe\" #000000", run.Output);
        run.Do("drag Cell_1_6 Cell_3_6");
        // The second found word's strip takes a different colour.
        Assert.Equal("#E62020", run.Show().Split('\n').Last(l => l.StartsWith("strip Strip")).Split(' ').Last());
    }

    [Fact]
    public void AReversedDragAWrongEndOrATapFindsNothing()
    {
        var run = Level(1);
        // Covers a reversed drag, a drag that stops short, a tap, and a drag from a cell outside
        // the word; none of them create a Strip or remove a word.
        run.Do("drag Cell_1_5 Cell_1_8", "drag Cell_1_8 Cell_1_6", "tap Cell_1_8", "drag Cell_0_4 Cell_1_5");
        Assert.Null(GameObject.Find("Strip"));
        Assert.Equal(7, LoadGridAndSetWordsZoomCamera.levelWordsList.Count);
        Assert.Contains("text word1 \"karva{\" #000000", run.Show());
    }

    [Fact]
    public void TheLiveLineFollowsTheDrag()
    {
        Level(1);
        GameObject from = GameObject.Find("Cell_1_8"), to = GameObject.Find("Cell_1_6");
        // Each pointer change needs a frame to take effect, and the line is read after a further
        // frame.
        Engine.Hover(from);
        Engine.Frame();
        Engine.Press();
        Engine.Frame();
        Engine.Hover(to);
        Engine.Frame();
        Engine.Frame();
        LineRenderer line = GameObject.Find("DrawLine").GetComponent<LineRenderer>();
        Assert.Equal(from.transform.position, line.positions[0]);
        Assert.Equal(to.transform.position, line.positions[1]);
        Engine.Release();
        Engine.Frame();
        Engine.Frame();
        // On release the line's end point is reset to the origin.
        Assert.Equal(Vector3.zero, line.positions[1]);
    }

    [Fact]
    public void PuzzleCreatorPlacesEachDirectionAndParseWordNumbersTheWords()
    {
        Level(2, 2);
        // Words are numbered 1 to 8 in list order.
        Assert.Equal(Enumerable.Range(1, 8), LoadGridAndSetWordsZoomCamera.levelWordsList.Select(w => w.id));
        string Cells(params string[] names) { return string.Join(",", names.Select(n => Run.Text("Cell_" + n).text)); }
        // The cell texts check a horizontal word along y 8, a vertical word down column 2 that
        // shares cell 2_8, and two diagonals.
        Assert.Equal("n,v,nI,t", Cells("0_8", "1_8", "2_8", "3_8"));
        Assert.Equal("nI,3,va,6U,;", Cells("2_8", "2_7", "2_6", "2_5", "2_4"));
        Assert.Equal("ma,tI", Cells("6_1", "7_0"));
        Assert.Equal("s,im,r", Cells("7_8", "6_7", "5_6"));
        Assert.Equal("simr", Run.Text("word8").text);
        Assert.Equal("8", Run.Text("totalWords").text);
    }

    [Fact]
    public void ClearingALevelKeepsItsResultsAndOpensTheNextLevel()
    {
        var run = Level(1);
        FindAll(run);
        // The wait lets the win panel appear.
        run.Do("wait 3");
        Assert.Contains("text txt_WinTime \"00:0", run.Show());
        Assert.Contains("sprite star3", run.Output);
        Assert.Contains("button btn_next pressable", run.Output);
        Assert.Equal(2, PlayerPrefs.GetInt("MaxLevelUnlock"));
        Assert.Equal(3, PreferenceManager.GetNumberOfStar(1));
        int best = PreferenceManager.GetLevelBestTime(1);
        Assert.InRange(best, 0, 5);
        // The score is 100 minus the best time in seconds, so a best time of 2 gives 98.
        Assert.Equal(100 - best, PreferenceManager.GetScoreOfLevel(1));
        Assert.Equal((100 - best).ToString(), Run.Text("txt_score").text);
        Transform star = GameObject.Find("starEffect(Clone)").transform;
        float angle = star.eulerAngles.z;
        run.Do("wait 0.1");
        // The star effect keeps rotating over time.
        Assert.NotEqual(angle, star.eulerAngles.z);
        run.Do("tap btn_next");
        Assert.Equal("2", Run.Text("txt_Level_No").text);
        // Yes returns to packScene, and tapping 1 opens pack 1.
        run.Do("key Escape", "tap yesBtn", "tap 1");
        Assert.True(UIButton("2").interactable);
        Assert.False(UIButton("3").interactable);
        Assert.Equal(new[] { false, false, false, true, true, true }, Stars("1"));
        Assert.Contains("text score \"" + (100 - best) + "\"", run.Show());
    }

    [Fact]
    public void StarsAndScoreFollowTheTimeAndNeverDrop()
    {
        var run = Level(1);
        // All words but the first are found, then about 40 seconds pass before the first one is
        // found; this earns 2 stars and a score near 100 minus 40, with a few seconds of slack.
        run.Do(LoadGridAndSetWordsZoomCamera.levelWordsList.Skip(1).Select(Drag).ToArray());
        run.Do("wait 40", "drag Cell_1_8 Cell_1_5", "wait 3");
        Assert.Equal(2, PreferenceManager.GetNumberOfStar(1));
        Assert.DoesNotContain("sprite star3", run.Show());
        int score = PreferenceManager.GetScoreOfLevel(1);
        Assert.InRange(score, 55, 62);
        // The replay takes over 100 seconds and displays a score of 10, but the saved stars and
        // score keep the better earlier values.
        run.Do("key Escape", "tap yesBtn", "tap 1", "tap 1", "wait 101");
        FindAll(run);
        run.Do("wait 3");
        Assert.Equal("10", Run.Text("txt_score").text);
        Assert.DoesNotContain("sprite star2", run.Show());
        Assert.Equal(2, PreferenceManager.GetNumberOfStar(1));
        Assert.Equal(score, PreferenceManager.GetScoreOfLevel(1));
    }

    [Fact]
    public void UnlocksOnlyEverRise()
    {
        // The unlock starts at 5, so clearing level 1 does not lower it to 2.
        var run = Level(1, 5);
        FindAll(run);
        Assert.Equal(5, PlayerPrefs.GetInt("MaxLevelUnlock"));
        run = ThemeLevel("Animals 1");
        FindAll(run);
        Assert.Equal(2, PreferenceManager.GetThemeBasedMaxLevelUnlock());
        run.Do("wait 3", "tap btn_next");
        // Next loads theme level 2, whose first word entry is checked in allwordsList.
        Assert.Equal(2, loadLevelUI.levelSwitchValueTheme);
        Assert.Equal("4,8,4,6,l,il,t", DatabaseConnectivity.allwordsList.First());
        // With the theme unlock raised to 9, clearing theme level 2 does not lower it.
        PreferenceManager.SetThemeBasedMaxLevelUnlock(9);
        FindAll(run);
        Assert.Equal(9, PreferenceManager.GetThemeBasedMaxLevelUnlock());
    }

    [Fact]
    public void PastTheLastLevelNextGoesHome()
    {
        var run = Level(200, 200);
        FindAll(run);
        // Clearing level 200 raises the unlock to 201, and with no next level Next goes to
        // HomeScene.
        Assert.Equal(201, PlayerPrefs.GetInt("MaxLevelUnlock"));
        run.Do("wait 3", "tap btn_next");
        Assert.Equal("HomeScene", Engine.LoadedScene);
        PreferenceManager.SetThemeBasedMaxLevelUnlock(50);
        run.Do("tap btn_play", "tap btn_play_Theme", "tap Food 50");
        Assert.Equal(50, loadLevelUI.levelSwitchValueTheme);
        FindAll(run);
        // Clearing theme level 50 writes no score for regular level 50.
        Assert.Equal(0, PreferenceManager.GetScoreOfLevel(50));
        run.Do("wait 3", "tap btn_next");
        Assert.Equal("HomeScene", Engine.LoadedScene);
    }

    [Fact]
    public void EscapeOpensTheQuitDialogNoResumesAndYesLeavesToTheModesSelection()
    {
        var run = Level(1);
        run.Do("key Escape");
        // The dialog is shown at x 0 and hidden at x 25, and time scale 0 stops the in-game clock.
        Assert.Equal(0, GameObject.Find("QuitPanel").transform.position.x);
        Assert.Contains("time scale 0", run.Show());
        string clock = Run.Text("inGameTime").text;
        run.Do("wait 3");
        Assert.Equal(clock, Run.Text("inGameTime").text);
        run.Do("tap noBtn");
        Assert.Equal(25, GameObject.Find("QuitPanel").transform.position.x);
        Assert.Equal(1, Time.timeScale);
        run.Do("wait 3");
        Assert.NotEqual(clock, Run.Text("inGameTime").text);
        run.Do("key Escape", "tap yesBtn");
        Assert.Equal("packScene", Engine.LoadedScene);
        Assert.Equal(1, Time.timeScale);
        run = ThemeLevel("Animals 1");
        run.Do("key Escape", "tap yesBtn");
        Assert.Equal("themeLevelSelection", Engine.LoadedScene);
    }

    [Fact]
    public void AfterYesTheNextLevelsFirstEscapeOpensTheDialog()
    {
        var run = Level(1);
        // After Yes, the next level's first Escape must open the dialog and pause again.
        run.Do("key Escape", "tap yesBtn", "tap 1", "tap 1", "key Escape");
        Assert.Equal(0, GameObject.Find("QuitPanel").transform.position.x);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void TheLevelShowsItsNumberWordCountAndFixedWord()
    {
        Level(3, 3);
        Assert.Equal("3", Run.Text("showLevelNumber").text);
        Assert.Equal("5", Run.Text("totalWords").text);
        // The label is fixed text and does not depend on the level.
        Assert.Equal("लेव्हल", Run.Text("fontIssue").text);
    }

    [Fact]
    public void TheSpinnerTurnsAndAPressedButtonGrows()
    {
        var run = new Run();
        Transform loader = GameObject.Find("Panel_loader").transform;
        float angle = loader.eulerAngles.z;
        run.Do("wait 0.1");
        // The spinner turns 30 degrees back per 0.1 second, wrapped into 0 to 360 and compared to
        // 3 decimals.
        Assert.Equal((angle - 30 + 360) % 360, loader.eulerAngles.z, 3);
        GameObject play = GameObject.Find("btn_play");
        Engine.Hover(play);
        Engine.Frame();
        Engine.Press();
        Engine.Frame();
        // A pressed button scales to 1.1 and returns to 1 once the pointer leaves it.
        Assert.Equal(1.1f, play.transform.localScale.x, 3);
        Engine.Hover(null);
        Engine.Frame();
        Assert.Equal(1f, play.transform.localScale.x, 3);
    }
}
