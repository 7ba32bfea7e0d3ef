/*
 * Plays scene 0, the start screen, by calling GAMESTART's and menu's handlers and by clicking,
 * then checks which objects `show` lists. It covers the song chooser's panels and buttons, the
 * scene loads, quitting, and the pacman that walks a rectangle eating dots.
 */
using Xunit;

// Scene 0: the start screen.
public class StartScreenTests
{
    [Fact]
    public void SongSelectShowsTheChosenSongAndHidesTheOther()
    {
        // Choosing the other song later hides everything of the first, including a stop button
        // left by yeoplay.
        var play = new Play("call GAMESTART YEOMYUNGsong");
        Assert.NotNull(play.Of("yeomyung"));
        Assert.NotNull(play.Of("LOCK"));
        Assert.NotNull(play.Of("yeo_Song"));
        Assert.Null(play.Of("START"));

        play.Do("call GAMESTART yeoplay", "call GAMESTART HANDCLAPsong");
        foreach (string shown in new[] { "handclap", "START", "hand_Song" }) Assert.NotNull(play.Of(shown));
        foreach (string hidden in new[] { "yeomyung", "LOCK", "yeo_Song", "hand_Song_x", "yeo_Song_x" }) Assert.Null(play.Of(hidden));
    }

    [Fact]
    public void LockedPutsANewXAtTheMenuEachCall()
    {
        var play = new Play("call GAMESTART locked", "call GAMESTART locked");
        Assert.Equal(2, play.Count("x(Clone)"));
        Assert.StartsWith("x(Clone) tag=Untagged pos=(0.00, 2.00, 0.00)", play.Of("x(Clone)"));
    }

    [Fact]
    public void PlayAndStopSwapEachSongsButtons()
    {
        var play = new Play("call GAMESTART handplay", "call GAMESTART yeoplay");
        Assert.NotNull(play.Of("hand_Song_x"));
        Assert.Null(play.Of("hand_Song"));
        Assert.NotNull(play.Of("yeo_Song_x"));

        play.Do("call GAMESTART handstop", "call GAMESTART yeostop");
        Assert.NotNull(play.Of("hand_Song"));
        Assert.Null(play.Of("hand_Song_x"));
        Assert.NotNull(play.Of("yeo_Song"));
        Assert.Null(play.Of("yeo_Song_x"));
    }

    [Fact]
    public void StartLoadsTheRhythmGameAndQuitEnds()
    {
        var play = new Play();
        Assert.Contains("scene 2 loaded", play.Do("call GAMESTART Startgamesss"));
        Assert.NotNull(play.Of("GameManager"));

        play = new Play();
        Assert.Contains("quit", play.Do("call GAMESTART Quit"));
        Assert.True(play.host.ended);
    }

    [Fact]
    public void PacmanWaitsThenRunsItsRectangleEatingWhatItTouches()
    {
        var play = new Play("wait 4");
        Assert.StartsWith("pacman tag=pacman pos=(-6.00, -1.15, 0.00) z=0", play.Of("pacman"));
        play.Do("wait 3");
        // Splitting at two spaces keeps the pacman's own line, so the angle read is not a
        // component's.
        Assert.EndsWith("z=0", play.Of("pacman").Split("  ")[0]);
        Assert.Null(play.Of("dot1"));
        // The turns come at 8, 10, 11.4 and 12 s of play (7 + 1, + 2, + 1.4, + 0.6), ending back
        // at z 0 after one lap.
        foreach (var (wait, angle) in new[] { ("1", "z=270"), ("2", "z=180"), ("1.4", "z=90"), ("0.6", "z=0") })
        {
            play.Do("wait " + wait);
            Assert.EndsWith(angle, play.Of("pacman").Split("  ")[0]);
        }
        Assert.Equal(0, play.Count("dot2") + play.Count("dot3") + play.Count("dot4"));

        // A click at (312, 416) on a fresh start screen loads scene 1.
        Assert.Contains("scene 1 loaded", new Play().Do("mouse 312 416", "wait 0.02"));
    }

    [Fact]
    public void MenuButtonsLoadTheShooterAndTheStartScreen()
    {
        var play = new Play();
        Assert.Contains("scene 1 loaded", play.Do("call menu Startgame"));
        Assert.NotNull(play.Of("player"));
        play = new Play("call GAMESTART YEOMYUNGsong");
        // Scene 0 is built again, so the song chosen before is hidden.
        Assert.Contains("scene 0 loaded", play.Do("call menu endgame"));
        Assert.Null(play.Of("yeomyung"));
    }
}
