using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>The two name buttons and texts, the turn slider, OK (to 2PlayerMode on a random level) and back.</summary>
    static void TwoPlayerNames()
    {
        MainCamera();
        TextMesh name1 = Label("txtPlayer_1_Name", "Enter name", 1, 3);
        TextMesh name2 = Label("txtPlayer_2_Name", "Enter name", 1, 1);
        foreach (string button in new[] { "btnPlayer_1", "btnPlayer_2" })
        {
            showKeyBoard keyboard = Add<showKeyBoard>(Tappable(button, -2, button == "btnPlayer_1" ? 3 : 1));
            keyboard.player1Text = name1;
            keyboard.player2Text = name2;
        }
        // OK before the slider's script: its Start sets the stored length, then sliderValueForTime's sets 5 the first time.
        GameObject ok = Tappable("btnOk", 0, -4);
        playerNameOkButton okButton = Add<playerNameOkButton>(ok);
        okButton.txtPlayer_1_Name = name1;
        okButton.txtPlayer_2_Name = name2;
        okButton.levelName = "2PlayerMode";
        Add<twoPlayerLevelLoad>(ok);
        GameObject sliderObject = Obj("turnSlider", 0, -1);
        Slider slider = Add<Slider>(sliderObject);
        slider.minValue = 1;
        slider.maxValue = 60;
        slider.wholeNumbers = true;
        okButton.slider = slider;
        sliderValueForTime time = Add<sliderValueForTime>(sliderObject);
        time.slider = slider;
        time.sliderValue = Label("sliderValue", string.Empty, 3, -1);
        slider.onValueChanged.AddListener(v => time.OnSliderMove());
        Add<back>(Obj("back")).whereToGo = "MenuScene";
    }

    /// <summary>The word grid in the playing view (camera y -1); the turn panel with the start slider at y 28.</summary>
    static void TwoPlayerMode()
    {
        MainCamera();
        WordGrid();
        countDown clock = Add<countDown>(Label("countDown", string.Empty, 0, 2).gameObject);
        clock.playerTextGame = Label("playerTextGame", string.Empty, -3, 2);
        clock.playerTextPanel = Label("playerTextPanel", string.Empty, -1, 31);
        clock.player_1_wordCount = Label("player_1_wordCount", "0", -3, 30);
        clock.player_2_wordCount = Label("player_2_wordCount", "0", 1, 30);
        clock.txtPlayerTurn = TurnText(32);
        GameObject canvas = Obj("Canvas", -1, 26);
        Add<resetCanvas>(canvas).slider = Add<Canvas>(canvas);
        StartSlider("startSlider", canvas);
        Add<winFor2PlayerMode>(Obj("winFor2PlayerMode"));
    }

    /// <summary>Both counts, the winner (or Tie), the two names, the last turn, and the new-match slider.</summary>
    static void TwoPlayerWiningScene()
    {
        MainCamera();
        wordCountFor2Player counts = Add<wordCountFor2Player>(Obj("wordCountFor2Player"));
        counts.player_1_wordCount = Label("txtPlayer_1_WordCount", string.Empty, 2, 2);
        counts.player_2_wordCount = Label("txtPlayer_2_WordCount", string.Empty, 2, 0);
        counts.Winner = Label("txtWinner", string.Empty, 0, 4);
        Add<playerNames>(Label("player_1", string.Empty, -2, 2).gameObject);
        Add<playerNames>(Label("player_2", string.Empty, -2, 0).gameObject);
        TurnText(-2).GetComponent<Animator>().enabled = false;
        StartSlider("newMatchSlider", null);
    }

    /// <summary>playerTurnText: the turn text with its animation.</summary>
    static TextMesh TurnText(float y)
    {
        TextMesh text = Label("txtPlayerTurn", string.Empty, 0, y);
        Add<Animator>(text.gameObject);
        Add<playerTurnText>(text.gameObject);
        return text;
    }

    /// <summary>A 0..1 slider whose full drag starts a turn (or a new match): resetCamera on its end of drag.</summary>
    static void StartSlider(string name, GameObject parent)
    {
        GameObject go = Obj(name, 0, 0, parent);
        Add<Slider>(go).onEndDrag.AddListener(Add<resetCamera>(go).OnSliderDragEnd);
    }
}
