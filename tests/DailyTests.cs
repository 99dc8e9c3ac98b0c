using System;
using System.Collections.Generic;
using System.Linq;
using Mono.Data.Sqlite;
using UnityEngine;
using Xunit;

public class DailyTests
{
    /// <summary>
    /// The dd/MM/yyyy form the tests expect in currDate and CurrentDate_text.
    /// </summary>
    static readonly string Today = DateTime.Today.ToString("dd/MM/yyyy");

    /// <summary>A dailyWordSearch row of the server: date, level number and twelve words, the unused ones empty.</summary>
    static string DailyRow(string date, params string[] words)
    {
        // All twelve word fields are always sent, so any slot past the given words arrives as an
        // empty string. The level number is always 7.
        return "dailyWordSearch\tdate=" + date + "\tlevel_No=7"
            + string.Concat(Enumerable.Range(1, 12).Select(i => "\tword_" + i + "=" + (i <= words.Length ? words[i - 1] : string.Empty)));
    }

    /// <summary>A level's columns of the local levels table, from the name on (null where empty).</summary>
    static string[] Level(Run run, int number)
    {
        using (var db = new SqliteConnection("URI=file:" + run.Data + "sample.db"))
        {
            db.Open();
            var cmd = db.CreateCommand();
            cmd.CommandText = "SELECT * FROM levels WHERE levelNumber=@n";
            cmd.Parameters.Add(new SqliteParameter("@n", number));
            // Column 0 is left out, so index 0 of the result is the name column; the result is
            // null when no row has this number.
            using (var reader = cmd.ExecuteReader())
                return reader.Read() ? Enumerable.Range(1, reader.FieldCount - 1).Select(i => reader.IsDBNull(i) ? null : reader.GetString(i)).ToArray() : null;
        }
    }

    /// <summary>Each word is in the list (labels word1..) and the grid (its first and last cells); when
    /// drag is set, each is dragged from its start to its end.</summary>
    static void CheckWords(Run run, IList<string> words, bool drag = false)
    {
        for (int i = 0; i < words.Count; i++)
        {
            // A word is "startRow,startCol,endRow,endCol,token,...". For example,
            // "0,8,3,8,n,v,nI,t" shows "nvnIt" in the list, with "n" in Cell_0_8 and "t" in
            // Cell_3_8.
            string[] parts = words[i].Split(',');
            string[] tokens = parts.Skip(4).ToArray();
            Assert.Equal(string.Concat(tokens), Run.Text("word" + (i + 1)).text);
            Assert.Equal(tokens[0], Run.Text("Cell_" + parts[0] + "_" + parts[1]).text);
            Assert.Equal(tokens.Last(), Run.Text("Cell_" + parts[2] + "_" + parts[3]).text);
            if (drag) run.Do("drag Cell_" + parts[0] + "_" + parts[1] + " Cell_" + parts[2] + "_" + parts[3]);
        }
        // The label after the last word must be empty, so the list holds no extra word.
        Assert.Equal(string.Empty, Run.Text("word" + (words.Count + 1)).text);
    }

    [Fact]
    public void OfflineTheDaysLevelIsDrawnFrom100To199KeptForTheDayAndFindingAllWordsWins()
    {
        var run = new Run();
        run.Do("tap btn_daily");
        int level = PlayerPrefs.GetInt("randLevelNo");
        Assert.InRange(level, 100, 199);
        Assert.Equal(Today, PlayerPrefs.GetString("currDate"));
        Assert.Equal("DailyWordSearch", Engine.LoadedScene);
        Assert.Equal(Today, Run.Text("CurrentDate_text").text);
        // Skip(1) drops the name column; the null columns are unused word slots.
        string[] words = Level(run, level).Skip(1).Where(w => w != null).ToArray();
        CheckWords(run, words);

        run.Do("key Escape", "tap yesBtn", "key Escape");
        Assert.Equal("HomeScene", Engine.LoadedScene);
        run.Do("tap btn_daily");
        // The second visit on the same day gets the same level rather than a new draw.
        Assert.Equal(level, PlayerPrefs.GetInt("randLevelNo"));
        CheckWords(run, words, drag: true);
        Assert.Equal(new Color(205 / 255f, 154 / 255f, 249 / 255f, 1), Run.Text("word1").color);
        Assert.Contains("You Win ... ", run.Output);
        Assert.NotNull(GameObject.Find("WinStrip"));
        Assert.Matches("^00:0[0-9]$", Run.Text("txt_time").text);
        // The camera position the win leaves.
        Assert.Equal(new Vector3(-1, 30, -10), Camera.main.transform.position);
    }

    [Fact]
    public void AfterTheThemeLevelsTheDaysPuzzleStillReadsTheLevelsTable()
    {
        var run = new Run();
        run.Do("tap btn_play", "tap btn_play_Theme", "key Escape", "key Escape", "tap btn_daily");
        CheckWords(run, Level(run, PlayerPrefs.GetInt("randLevelNo")).Skip(1).Where(w => w != null).ToList());
    }

    [Fact]
    public void ADaysWinDoesNotEndTheNextTwoPlayerMatch()
    {
        var run = new Run();
        run.Do("tap btn_daily");
        CheckWords(run, Level(run, PlayerPrefs.GetInt("randLevelNo")).Skip(1).Where(w => w != null).ToList(), drag: true);
        run.Do("key Escape", "tap yesBtn", "tap btn_two_player", "tap btnOk");
        Assert.Equal("2PlayerMode", Engine.LoadedScene);
    }

    [Fact]
    public void OnlineTheGridIsBuiltFromTodaysRowOnTheServer()
    {
        string[] words = { "0,8,3,8,n,v,nI,t", "2,8,2,4,nI,3,va,6U,;", "5,7,5,4,p,r,v,D", "7,8,5,6,s,im,r" };
        var run = new Run("HomeScene", false, DailyRow(Today, words));
        run.Do("tap btn_daily_online");
        Assert.Equal("DailyWordSearch", Engine.LoadedScene);
        Assert.Equal(Today, Run.Text("CurrentDate_text").text);
        CheckWords(run, words, drag: true);
        Assert.Contains("You Win ... ", run.Output);
    }

    [Fact]
    public void OnlineWithNoRowForTodayTheLoaderHidesAfter10sAndConnectionProblemShowsFor3s()
    {
        string yesterday = DateTime.Today.AddDays(-1).ToString("dd/MM/yyyy");
        var run = new Run("HomeScene", false, DailyRow(yesterday, "0,8,3,8,n,v,nI,t"));
        run.Do("tap btn_daily_online");
        // A loader at y 0 is on screen; y 15 is the hidden position, as asserted later.
        Assert.Equal(0, GameObject.Find("Panel_loader").transform.position.y);
        run.Do("wait 9.5");
        // At 9.5 s the 10 s limit has not yet passed.
        Assert.Equal(0, GameObject.Find("Panel_loader").transform.position.y);
        run.Do("wait 1.5");
        Assert.Equal("HomeScene", Engine.LoadedScene);
        Assert.Equal(15, GameObject.Find("Panel_loader").transform.position.y);
        Assert.Equal("Connection Problem", Run.Text("txt_ConnectionException").text);
        run.Do("wait 3");
        Assert.Equal(string.Empty, Run.Text("txt_ConnectionException").text);
    }

    [Fact]
    public void DownloadCopiesTheServersLevelsHidesLoaderAndButtonAndRaisesTheRecordCount()
    {
        var run = new Run("Splash", false, "DB_Info\tprimary_id=1\trecords_count=202",
            "WordDataBase\tlevel_No=201\tword_1=4,8,4,6,l,il,t\tword_2=0,0,2,0,s,im,r\tword_3=1,8,1,6,s,im,r",
            "WordDataBase\tlevel_No=202\tword_1=0,0,2,0,s,im,r\tword_2=5,7,7,7,ba,s,m");
        // The splash moves on to HomeScene within 5.2 s.
        run.Do("wait 5.2");
        Assert.Equal("HomeScene", Engine.LoadedScene);
        run.Do("tap ClickToCallParse");
        // word_1 goes into the name column, which the readers skip; missing words are stored empty.
        Assert.Equal(new[] { "4,8,4,6,l,il,t", "0,0,2,0,s,im,r", "1,8,1,6,s,im,r", "" }, Level(run, 201).Take(4));
        Assert.Equal(new[] { "0,0,2,0,s,im,r", "5,7,7,7,ba,s,m", "" }, Level(run, 202).Take(3));
        Assert.Equal(15, GameObject.Find("Panel_loader").transform.position.y);
        Assert.Null(GameObject.Find("ClickToCallParse"));
        Assert.Equal(202, PlayerPrefs.GetInt("records_count"));
        // Waits past the 10 s limit, so a late timeout would still show up here.
        Assert.DoesNotContain("Exception", run.Do("wait 11"));
        Assert.Equal(string.Empty, Run.Text("txt_ConnectionException").text);
    }

    [Fact]
    public void DownloadLogsAndSkipsALevelAlreadyThereAndStillLoadsTheOthers()
    {
        var run = new Run("HomeScene", false, "WordDataBase\tlevel_No=5\tword_1=x\tword_2=5,7,7,7,ba,s,m",
            "WordDataBase\tlevel_No=201\tword_1=x\tword_2=0,0,2,0,s,im,r");
        string[] before = Level(run, 5);
        run.Do("tap ClickToCallParse");
        Assert.Contains(" ! Please check for duplicate records in Primary Key", run.Output);
        // The stored level 5 row keeps its old words.
        Assert.Equal(before, Level(run, 5));
        // Index 1 is word_2, because word_1 went into the name column.
        Assert.Equal("0,0,2,0,s,im,r", Level(run, 201)[1]);
        Assert.Null(GameObject.Find("ClickToCallParse"));
    }

    [Fact]
    public void DownloadWithNoServerHidesTheLoaderAfter10sAndShowsConnectionProblem()
    {
        // With null, no server answers.
        var run = new Run("HomeScene", false, null);
        run.Do("tap ClickToCallParse", "wait 9.5");
        Assert.Equal(0, GameObject.Find("Panel_loader").transform.position.y);
        run.Do("wait 1");
        Assert.Equal(15, GameObject.Find("Panel_loader").transform.position.y);
        Assert.Equal("Connection Problem", Run.Text("txt_ConnectionException").text);
        // After a failure the download button is still there, unlike after a successful download.
        Assert.NotNull(GameObject.Find("ClickToCallParse"));
    }
}
