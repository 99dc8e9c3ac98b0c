using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Start-up, mode selection, back navigation, sharing, ads and the analytics sample, each driven
/// from a fresh Run.
/// </summary>
public class StartAndMenusTests
{
    [Fact]
    public void StartsAtLogoThenSplashThenHomeAndReadsTheRecordCount()
    {
        // The third argument is one tab-separated row; its records_count of 42 is what the log
        // line and RecordsCountFromParse.recordCount are expected to echo.
        var run = new Run("Logo", false, "DB_Info\tprimary_id=1\trecords_count=42");
        Assert.Equal("Logo", Engine.LoadedScene);
        // Eight seconds covers both the logo and the splash, which must pass before HomeScene is
        // shown.
        run.Do("wait 8");
        Assert.Contains("LoadLevel: 1", run.Output);
        Assert.Contains("records count on parse : 42", run.Output);
        Assert.StartsWith("scene HomeScene", run.Show());
        Assert.Equal(42, RecordsCountFromParse.recordCount);
    }

    [Fact]
    public void ModeButtonsSetTheModeAndLoadTheirScene()
    {
        var run = new Run();
        run.Do("tap btn_play");
        Assert.Equal("MenuScene", Engine.LoadedScene);
        run.Do("tap btn_play_regular");
        Assert.Equal("regular", Go.whichMode);
        Assert.Equal("packScene", Engine.LoadedScene);
        run.Do("key Escape", "tap btn_play", "tap btn_play_Theme");
        Assert.Equal("theme", Go.whichMode);
        Assert.Equal("themeLevelSelection", Engine.LoadedScene);
        run.Do("key Escape", "tap btn_play", "tap btn_two_player");
        // Two-player mode leaves whichMode empty and is marked by
        // twoPlayerLevelLoad.isTwoPlayerMode instead.
        Assert.Equal(string.Empty, Go.whichMode);
        Assert.True(twoPlayerLevelLoad.isTwoPlayerMode);
        Assert.Equal("2PlayerNames", Engine.LoadedScene);
    }

    [Fact]
    public void APressReleasedOffTheButtonLoadsNothing()
    {
        var run = new Run("MenuScene");
        // The press starts on one button and is released over another, so neither button counts it
        // as a click.
        run.Do("drag btn_play_regular btn_two_player");
        Assert.DoesNotContain("LoadLevel", run.Output);
        Assert.Equal("MenuScene", Engine.LoadedScene);
    }

    [Fact]
    public void EscapeGoesBackFromTheMenuAndQuitsFromHome()
    {
        var run = new Run("MenuScene");
        run.Do("key Escape");
        Assert.Equal("HomeScene", Engine.LoadedScene);
        run.Do("key Escape");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void TheScreenshotShareWritesAPngAndSendsAnImageIntent()
    {
        var run = new Run();
        run.Do("tap btn_share");
        string png = Directory.GetFiles(run.Data, "*.png").Single();
        // These are the first four bytes of the PNG file signature.
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(png).Take(4));
        Assert.Contains("startActivity: Intent { act=android.intent.action.SEND typ=image/png extras={android.intent.extra.STREAM=file://" + png + "} }", run.Output);
    }

    [Fact]
    public void TheInviteAndLinkSharesSendTextIntentsAndRateOpensTheStore()
    {
        var run = new Run();
        run.Do("tap btn_invite");
        Assert.Contains("typ=text/plain extras={android.intent.extra.SUBJECT=Marathi Shabd Shodh", run.Output);
        Assert.Contains("android.intent.extra.TEXT=", run.Output);
        run.Do("tap btn_share_link");
        Assert.Contains("act=android.intent.action.SEND typ=text/plain extras={android.intent.extra.SUBJECT=WORD-O-MAZE, android.intent.extra.TEXT=GAME LINK HERE + DESCRIPTION}", run.Output);
        run.Do("tap btn_rate");
        Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=", run.Output);
    }

    [Fact]
    public void InterstitialsLoadAndShowWhereTheScriptsAsk()
    {
        var run = new Run("Splash");
        // Splash shows an interstitial immediately; a different unit is loaded only after about
        // five seconds.
        Assert.Contains("Interstitial shown: YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID", run.Output);
        run.Do("wait 5.2");
        Assert.Contains("Interstitial loaded: ca-app-pub-0000000000000000/0000000000", run.Output);
        Assert.True(loadAdd.interstitial_game_start.IsLoaded());
        Assert.True(exit.interstitial_game_start.IsLoaded());
    }

    [Fact]
    public void TheAnalyticsSampleLogsEventsWithParametersAndTheErrorReport()
    {
        var run = new Run("FlurrySample");
        // Do returns only the output of its own steps, so each assertion sees just one event.
        Assert.Contains("Flurry event: Event 2 {level=3, type=A}", run.Do("gui Event 2 - A"));
        Assert.Contains("Flurry event: Event 1", run.Do("gui Event 1"));
        Assert.Contains("Flurry error: error: sample error (Sample Exception)", run.Do("gui Error"));
    }
}
