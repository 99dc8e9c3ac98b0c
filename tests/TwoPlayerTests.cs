using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Names, turn clock, turn hand-over, scoring and winner for the two-player mode.
/// </summary>
public class TwoPlayerTests
{
    /// <summary>From HomeScene (as a user starts) to 2PlayerNames.</summary>
    static Run Names()
    {
        var run = new Run();
        run.Do("tap btn_play", "tap btn_two_player");
        return run;
    }

    /// <summary>A match of Ravi and an untouched second name, on the random level, clock still.</summary>
    static Run Match()
    {
        Run run = Names();
        // Only the first name is typed, so the second must fall back to "player2".
        run.Do("tap btnPlayer_1", "type Ravi", "tap btnOk");
        return run;
    }

    /// <summary>The drags that find the level's placed words (the random level is read back, not guessed).</summary>
    static string[] Drags()
    {
        // The coordinates are cast to int so cell names read like Cell_1_8 however the floats
        // would format.
        return LoadGridAndSetWordsZoomCamera.levelWordsList.Select(w => string.Format("drag Cell_{0}_{1} Cell_{2}_{3}",
            (int)w.start_XY.x, (int)w.start_XY.y, (int)w.end_XY.x, (int)w.end_XY.y)).ToArray();
    }

    /// <summary>
    /// The camera height tells the views apart: 28 for the turn panel, -1 for the playing view.
    /// </summary>
    static float CameraY { get { return Camera.main.transform.position.y; } }

    [Fact]
    public void NamesAndTheTurnLengthThenOkStartARandomLevelWithTheClockStill()
    {
        Run run = Names();
        Assert.Equal(5, GameObject.Find("turnSlider").GetComponent<Slider>().value);
        Assert.Equal("5 sec", Run.Text("sliderValue").text);
        // A name longer than eight letters is refused whole, so player 2's field stays empty.
        run.Do("tap btnPlayer_1", "type Ravi", "tap btnPlayer_2", "type Alexandrina");
        Assert.Equal("Ravi", Run.Text("txtPlayer_1_Name").text);
        Assert.Equal(string.Empty, Run.Text("txtPlayer_2_Name").text);
        string output = run.Do("tap btnOk", "wait 2");
        Assert.Equal("2PlayerMode", Engine.LoadedScene);
        // The random level is always drawn from 1 to 198.
        Assert.InRange(loadLevelUI.levelSwitchValue, 1, 198);
        Assert.Contains("loadLevelUi " + loadLevelUI.levelSwitchValue, output);
        Assert.NotEmpty(LoadGridAndSetWordsZoomCamera.levelWordsList);
        Assert.NotEqual(string.Empty, Run.Text("word1").text);
        Assert.Equal("Ravi", playerNameOkButton.player_1_Name);
        Assert.Equal("player2", playerNameOkButton.player_2_Name);
        Assert.Equal(5, PlayerPrefs.GetInt("selectedSeconds"));
        // The countdown text stays empty until the playing view is first entered.
        Assert.Equal(string.Empty, Run.Text("countDown").text);
        Assert.Equal(28, CameraY);
        Assert.Equal("Ravi's Turn", Run.Text("txtPlayerTurn").text);
    }

    [Fact]
    public void ANameOfNineLettersLeavesTheLastOneAndAnUntouchedNameFallsBack()
    {
        Run run = Names();
        run.Do("tap btnPlayer_1", "type Abcdefgh");
        Assert.Equal("Abcdefgh", Run.Text("txtPlayer_1_Name").text);
        // Nine letters is one too many: the field keeps the earlier eight-letter name rather than
        // cutting the new one.
        run.Do("tap btnPlayer_1", "type Abcdefghi");
        Assert.Equal("Abcdefgh", Run.Text("txtPlayer_1_Name").text);
        run.Do("tap btnOk");
        Assert.Equal("Abcdefgh", playerNameOkButton.player_1_Name);
        Assert.Equal("player2", playerNameOkButton.player_2_Name);
    }

    [Fact]
    public void TheTurnLengthIsTheLastOneChosenAtTheNextStart()
    {
        Run run = Names();
        // The chosen turn length is saved under selectedSeconds and is shown as the countdown once
        // play starts.
        run.Do("slide turnSlider 12", "tap btnOk", "slide startSlider 1");
        Assert.Equal("00:12", Run.Text("countDown").text);
        // A new Player on the same data directory stands for a fresh launch, so the slider must
        // come from the saved value.
        new Player(run.Data, AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/'), false).Start("2PlayerNames");
        Assert.Equal(12, GameObject.Find("turnSlider").GetComponent<Slider>().value);
        Assert.Equal("12 sec", Run.Text("sliderValue").text);
    }

    [Fact]
    public void TheTurnSliderIsHiddenInThePlayingView()
    {
        Run run = Match();
        // The slider is visible at 0 in the turn view and hidden once a full slide moves the
        // camera to the playing view.
        Assert.Contains("slider startSlider 0\n", run.Show());
        run.Do("slide startSlider 1");
        Assert.Equal(-1, CameraY);
        Assert.Contains("slider startSlider 0 hidden\n", run.Show());
    }

    [Fact]
    public void TheClockRunsOnlyInThePlayingViewAndHandsTheTurnOverAtZero()
    {
        Run run = Match();
        // Only a slide all the way to 1 switches views; half-way leaves the camera and the clock
        // untouched.
        run.Do("slide startSlider 0.5");
        Assert.Equal(28, CameraY);
        Assert.False(resetCamera.CountDownStar);
        run.Do("slide startSlider 1");
        Assert.Equal("00:05", Run.Text("countDown").text);
        Assert.Equal("Ravi", Run.Text("playerTextGame").text);
        // The display rounds the time left up: 5 - 2.5 = 2.5 shows 00:03, and later 5 - 1.5 = 3.5
        // shows 00:04.
        run.Do("wait 2.5");
        Assert.Equal("00:03", Run.Text("countDown").text);
        Assert.Equal(1, countDown.playerTurn);
        // 2.5 + 3.9 = 6.4 seconds outruns the 5-second turn, so play returns to the turn view with
        // player 2 next.
        run.Do("wait 3.9");
        Assert.Equal(28, CameraY);
        Assert.False(resetCamera.CountDownStar);
        Assert.Equal(2, countDown.playerTurn);
        Assert.Equal("player2's Turn", Run.Text("txtPlayerTurn").text);
        Assert.Equal("player2", Run.Text("playerTextPanel").text);
        Assert.DoesNotContain("hidden", run.Show());
        // The clock does not run in the turn view, so it still reads the full turn after three
        // seconds.
        run.Do("wait 3");
        Assert.Equal("00:05", Run.Text("countDown").text);
        run.Do("slide startSlider 1", "wait 1.5");
        Assert.Equal("00:04", Run.Text("countDown").text);
        Assert.Equal("player2", Run.Text("playerTextGame").text);
    }

    [Fact]
    public void EachWordFoundCountsForThePlayerWhoseTurnItIs()
    {
        Run run = Match();
        string[] drags = Drags();
        run.Do("slide startSlider 1", drags[0]);
        Assert.Equal(1, countDown.player_1_WordCount);
        Assert.Equal(0, countDown.player_2_WordCount);
        // 6.5 seconds ends Ravi's turn; the on-screen counts carry a trailing space.
        run.Do("wait 6.5");
        Assert.Equal("1 ", Run.Text("player_1_wordCount").text);
        Assert.Equal("0 ", Run.Text("player_2_wordCount").text);
        run.Do("slide startSlider 1", drags[1]);
        Assert.Equal(1, countDown.player_1_WordCount);
        Assert.Equal(1, countDown.player_2_WordCount);
    }

    [Fact]
    public void AllWordsFoundShowTheWinnerWithBothCountsAndTheSliderStartsANewMatch()
    {
        Run run = Match();
        string[] drags = Drags();
        // Ravi's turn lapses with nothing found, so every word counts for player 2.
        run.Do("slide startSlider 1", "wait 6.5", "slide startSlider 1");
        run.Do(drags);
        Assert.Equal("2PlayerWiningScene", Engine.LoadedScene);
        Assert.Equal("0 ", Run.Text("txtPlayer_1_WordCount").text);
        Assert.Equal(drags.Length + " ", Run.Text("txtPlayer_2_WordCount").text);
        Assert.Equal("player2", Run.Text("txtWinner").text);
        Assert.Equal("Ravi", Run.Text("player_1").text);
        Assert.Equal("player2", Run.Text("player_2").text);
        Assert.Equal(string.Empty, Run.Text("txtPlayerTurn").text);
        // The turn label starts empty and only after a delay shows "2" with its animator running.
        run.Do("wait 1.2");
        Assert.Equal("2", Run.Text("txtPlayerTurn").text);
        Assert.True(GameObject.Find("txtPlayerTurn").GetComponent<Animator>().enabled);

        // A new match, like the start slider, needs the slider fully at 1.
        run.Do("slide newMatchSlider 0.5");
        Assert.Equal("2PlayerWiningScene", Engine.LoadedScene);
        run.Do("slide newMatchSlider 1");
        Assert.Equal("2PlayerMode", Engine.LoadedScene);
        Assert.Equal(28, CameraY);
        // The new match loads a fresh level with all its words unfound and Ravi to play first.
        Assert.Equal(LoadGridAndSetWordsZoomCamera.totalWordsInThisLevel, LoadGridAndSetWordsZoomCamera.levelWordsList.Count);
        Assert.Equal("Ravi's Turn", Run.Text("txtPlayerTurn").text);
        drags = Drags();
        run.Do("slide startSlider 1");
        run.Do(drags);
        Assert.Equal("Ravi", Run.Text("txtWinner").text);
        Assert.Equal(drags.Length + " ", Run.Text("txtPlayer_1_WordCount").text);
        Assert.Equal("0 ", Run.Text("txtPlayer_2_WordCount").text);
    }

    [Fact]
    public void EqualCountsShowTie()
    {
        Run run = Match();
        // The level is random: new matches (each won by Ravi) until one has an even number of words.
        for (int i = 0; i < 60 && Drags().Length % 2 == 1; i++)
        {
            run.Do("slide startSlider 1");
            run.Do(Drags());
            run.Do("slide newMatchSlider 1");
        }
        string[] drags = Drags();
        Assert.Equal(0, drags.Length % 2);
        run.Do("slide startSlider 1");
        // Half the words fall in Ravi's turn and half in player 2's, giving equal counts.
        run.Do(drags.Take(drags.Length / 2).ToArray());
        run.Do("wait 6.5", "slide startSlider 1");
        run.Do(drags.Skip(drags.Length / 2).ToArray());
        Assert.Equal("2PlayerWiningScene", Engine.LoadedScene);
        Assert.Equal("Tie", Run.Text("txtWinner").text);
        Assert.Equal(drags.Length / 2 + " ", Run.Text("txtPlayer_1_WordCount").text);
        Assert.Equal(drags.Length / 2 + " ", Run.Text("txtPlayer_2_WordCount").text);
    }
}
