using System.Collections.Generic;
using System.Linq;
using Mono.Data.Sqlite;
using UnityEngine;
using Xunit;

public class MathsTests
{
    /// <summary>
    /// The unlock is set after the first start, then the scene is started again so the thumbnails
    /// read the new value.
    /// </summary>
    static Run Unlocked(int maxLevel)
    {
        var run = new Run("levelSelection", true);
        PlayerPrefs.SetInt("MaxLevelUnlock", maxLevel);
        run.Output = run.Player.Start("levelSelection");
        return run;
    }

    /// <summary>
    /// Whole floats print without decimals, so (3, 8) names Cell_3_8.
    /// </summary>
    static string Cell(Vector2 xy) { return "Cell_" + xy.x + "_" + xy.y; }

    /// <summary>Drags each of the loaded level's sequences from its start to its end.</summary>
    static string FindAll(Run run)
    {
        // A copy, so the drags do not enumerate levelWordsList itself while sequences are found.
        List<LevelWordInfo> words = mathsLevels.levelWordsList.ToList();
        return string.Concat(words.Select(w => run.Do("drag " + Cell(w.start_XY) + " " + Cell(w.end_XY))));
    }

    [Fact]
    public void LevelSelectionPagesByThirtyWithinTheLevelsTable()
    {
        var run = new Run("levelSelection", true);
        // The shipped levels table holds 200 rows.
        Assert.Equal(200, GetCountOfAllRowsInDB.Number_Of_Rows_In_DB);
        Assert.Equal("1", GameObject.Find("1").GetComponentInChildren<TextMesh>().text);
        Assert.NotNull(GameObject.Find("30"));
        Assert.Null(GameObject.Find("31"));
        run.Do("tap Back");
        // Back on the first page loads nothing.
        Assert.DoesNotContain("LoadLevel", run.Output);
        run.Do("tap Next");
        // StartLevelRef is the offset of the page's first level, so 30 shows levels 31 to 60.
        Assert.Equal(30, RunTime_LevelPage.StartLevelRef);
        Assert.Equal("31", GameObject.Find("31").GetComponentInChildren<TextMesh>().text);
        Assert.NotNull(GameObject.Find("60"));
        Assert.Null(GameObject.Find("30"));
        run.Do("tap Back");
        Assert.Equal(0, RunTime_LevelPage.StartLevelRef);
        Assert.NotNull(GameObject.Find("1"));
        // Six presses reach offset 180, the last page, which shows levels 181 to 200.
        run.Do("tap Next", "tap Next", "tap Next", "tap Next", "tap Next", "tap Next");
        Assert.Equal(180, RunTime_LevelPage.StartLevelRef);
        Assert.NotNull(GameObject.Find("200"));
        Assert.Null(GameObject.Find("201"));
        run.Do("tap Next");
        // Next on the last page neither loads nor pages.
        Assert.DoesNotContain("LoadLevel", run.Output);
        Assert.Equal(180, RunTime_LevelPage.StartLevelRef);
    }

    [Fact]
    public void APagingPressReleasedOffTheButtonDoesNotPage()
    {
        var run = new Run("levelSelection", true);
        // A press starts on Next and is released on Back.
        run.Do("drag Next Back");
        Assert.DoesNotContain("LoadLevel", run.Output);
        Assert.Equal(0, RunTime_LevelPage.StartLevelRef);
    }

    [Fact]
    public void WithThirtyLevelsOrFewerNextAndBackAreHidden()
    {
        var run = new Run("levelSelection", true);
        using (var db = new SqliteConnection("URI=file:" + run.Data + "sample.db"))
        {
            db.Open();
            var cmd = db.CreateCommand();
            // Only 30 levels remain, which fits on a single page.
            cmd.CommandText = "DELETE FROM levels WHERE levelNumber > 30";
            cmd.ExecuteNonQuery();
        }
        run.Player.Start("levelSelection");
        Assert.Null(GameObject.Find("Next"));
        Assert.Null(GameObject.Find("Back"));
        Assert.NotNull(GameObject.Find("30"));
    }

    [Fact]
    public void ThumbnailsAboveTheUnlockAreLockedAndAnOpenOnePlaysItsLevel()
    {
        var run = Unlocked(3);
        Assert.Contains("sprite lock4", run.Show());
        Assert.Null(GameObject.Find("lock3"));
        Assert.Equal("4", GameObject.Find("lock4").transform.parent.gameObject.name);
        // A locked thumbnail leaves the player in levelSelection.
        run.Do("tap 4");
        Assert.Equal("levelSelection", Engine.LoadedScene);
        run.Do("tap 3");
        Assert.Equal("Game_PlayCameraZoom", Engine.LoadedScene);
        Assert.Equal(3, loadLevel.levelSwitchValue);
        Assert.Equal("3", Run.Text("txt_Level_No").text);
    }

    [Fact]
    public void LevelPageLocksItsThumbnailsAndKeepsTheChoiceOfAnOpenOne()
    {
        var run = new Run("levelPage");
        // levelPageRuntime lays out one thumbnail for each of the 200 levels.
        Assert.NotNull(GameObject.Find("200"));
        Assert.Null(GameObject.Find("201"));
        PlayerPrefs.SetInt("MaxLevelUnlock", 2);
        run.Player.Start("levelPage");
        Assert.Equal(0, GameObject.Find("2").transform.childCount);
        Assert.Equal("lock3", GameObject.Find("3").transform.GetChild(0).gameObject.name);
        Assert.Equal(0, GameObject.Find("thumb2").transform.childCount);
        Assert.Equal("lock3", GameObject.Find("thumb3").transform.GetChild(0).gameObject.name);
        run.Do("tap 2");
        Assert.True(LevelLockStatus.canPlay);
        run.Do("tap 3");
        Assert.False(LevelLockStatus.canPlay);
        run.Do("tap thumb2");
        Assert.Equal(2, currentLevelStatus.currentLevel);
        run.Do("tap thumb3");
        Assert.Equal(2, currentLevelStatus.currentLevel);
        run.Do("tap thumb1");
        Assert.Equal(1, currentLevelStatus.currentLevel);
    }

    [Fact]
    public void FindingAllSequencesWinsUnlocksTheNextLevelAndEscapeReturns()
    {
        var run = new Run("levelSelection", true);
        run.Do("tap 1");
        Assert.Equal("Game_PlayCameraZoom", Engine.LoadedScene);
        // The six sequences of level 1, in list order.
        Assert.Equal(new[] { "1234", "285", "7653", "7253", "1345", "734" }, Enumerable.Range(1, 6).Select(i => Run.Text("word" + i).text));
        Assert.Equal("7", Run.Text("Cell_2_4").text);
        Assert.Null(GameObject.Find("WinStrip"));
        string found = FindAll(run);
        Assert.Contains("Flurry event: level_success_1", found);
        // One Strip for each sequence found.
        Assert.Equal(6, Engine.SceneObjects().Count(o => o.name == "Strip"));
        Assert.NotNull(GameObject.Find("WinStrip"));
        Assert.Equal(Run.Text("inGameTime").text, Run.Text("txt_WinTime").text);
        Assert.Equal(new Vector3(-1, 30, -10), Camera.main.transform.position);
        // Winning level 1 raises the unlock to 2.
        Assert.Equal(2, PlayerPrefs.GetInt("MaxLevelUnlock"));
        run.Do("key Escape");
        Assert.Equal("levelSelection", Engine.LoadedScene);
        Assert.Null(GameObject.Find("lock2"));
        Assert.NotNull(GameObject.Find("lock3"));
        run.Do("tap 2");
        Assert.Null(GameObject.Find("WinStrip"));
        Assert.Equal(6, mathsLevels.levelWordsList.Count);
    }

    [Fact]
    public void AReversedDragAWrongEndOrATapFindsNothing()
    {
        var run = new Run("levelSelection", true);
        // The drags are a reversed drag, a drag to the wrong end, and a single tap.
        run.Do("tap 1", "drag Cell_6_5 Cell_3_8", "drag Cell_3_8 Cell_5_6", "tap Cell_3_8");
        Assert.Equal(6, mathsLevels.levelWordsList.Count);
        Assert.Null(GameObject.Find("Strip"));
        // Field 3 of word1's line in Show is its colour, which stays black.
        Assert.Equal("#000000", run.Show().Split('\n').First(l => l.StartsWith("text word1 ")).Split(' ')[3]);
    }

    [Fact]
    public void WinningALowerLevelKeepsTheHigherUnlock()
    {
        var run = Unlocked(5);
        run.Do("tap 1");
        Assert.Contains("Flurry event: level_success_1", FindAll(run));
        // The unlock never drops below its current value of 5.
        Assert.Equal(5, PlayerPrefs.GetInt("MaxLevelUnlock"));
    }

    [Fact]
    public void LevelsTwoToTenLoadInsideTheGridAndCanBeWon()
    {
        var run = Unlocked(10);
        for (int level = 2; level <= 10; level++)
        {
            string loaded = run.Do("tap " + level);
            Assert.DoesNotContain("Exception", loaded);
            Assert.Equal(level.ToString(), Run.Text("txt_Level_No").text);
            Assert.All(Enumerable.Range(1, 6), i => Assert.NotEqual(string.Empty, Run.Text("word" + i).text));
            string found = FindAll(run);
            Assert.DoesNotContain("Exception", found);
            Assert.Contains("Flurry event: level_success_" + level, found);
            Assert.NotNull(GameObject.Find("WinStrip"));
            run.Do("key Escape");
        }
        // Each win in turn raises the unlock by one, from 10 to 11.
        Assert.Equal(11, PlayerPrefs.GetInt("MaxLevelUnlock"));
    }
}
