/*
 * Plays scene 2, the rhythm game, on a fresh host per test, entered through GAMESTART's
 * Startgamesss. Each test then presses keys, clicks screen points and lets game time pass, and
 * reads the results from the `show` dump. Notes dropped by keys are taken by the hit zone or by
 * Noteget in the lanes, or count as misses, and the score and streak are read from the PlayerPrefs
 * lines and the labels.
 */
using System.Linq;
using Xunit;

// Scene 2: the rhythm game, then the rules of the hit zone.
public class RhythmTests
{
    static Play Rhythm(params string[] commands)
    {
        var play = new Play("call GAMESTART Startgamesss");
        play.Do(commands);
        return play;
    }

    // A key pressed for one frame.
    static string[] Tap(params string[] keys) =>
        keys.Select(k => "press " + k).Append("wait 0.02").Concat(keys.Select(k => "release " + k)).ToArray();

    /// <summary>
    /// A prefix match, so a check can pin a value to as few digits as it needs: "pos=(6.50, 2."
    /// takes any y from 2.00 to 2.99.
    /// </summary>
    static bool Has(Play play, string start) => play.Objects().Any(o => o.StartsWith(start));

    [Fact]
    public void ChartKeysPutNotesIntoTheirLanesAndTheyFall()
    {
        // All seven keys are pressed in one frame: four notes start in four lanes at x -7.50 to
        // 1.50, and the other five objects at x 6.50, all at y 8.
        var play = Rhythm(Tap("Q", "E", "A", "D", "S", "F", "X"));
        foreach (string note in new[] { "yellow(Clone) tag=yellow pos=(-7.50, 8", "blue(Clone) tag=blue pos=(-4.50, 8",
            "red(Clone) tag=red pos=(-1.50, 8", "green(Clone) tag=green pos=(1.50, 8", "red(Clone) tag=red pos=(6.50, 8",
            "green(Clone) tag=green pos=(6.50, 8", "yellow(Clone) tag=yellow pos=(6.50, 8", "blue(Clone) tag=blue pos=(6.50, 8",
            "change_note(Clone) tag=change_note pos=(6.50, 8" })
            Assert.True(Has(play, note), note);
        play.Do("wait 0.5");
        Assert.True(Has(play, "yellow(Clone) tag=yellow pos=(-7.50, 5.60"));
    }

    [Fact]
    public void TheHitZoneTakesAWaitingNoteOnItsColoursKeyOrTriangle()
    {
        var play = Rhythm("wait 2");
        play.Do(Tap("S"));
        play.Do("wait 1.1");
        play.Do(Tap("F"));
        play.Do("mouse 1230 648", "wait 0.02", "mouse up");
        // The waiting note is yellow, so neither the F tap nor the click at (1230, 648) takes it,
        // and the score stays 0.
        Assert.True(Has(play, "yellow(Clone) tag=yellow pos=(6.50, 2."));
        Assert.Contains("PlayerPrefs Score=0", play.Do("show"));

        // S takes it: the note goes, its effect is left at y 2.00, and 100 is scored.
        play.Do(Tap("S"));
        Assert.False(Has(play, "yellow(Clone) tag=yellow pos=(6.50, 2."));
        Assert.True(Has(play, "yelloweffect(Clone) tag=Untagged pos=(6.50, 2.00"));
        Assert.Contains("PlayerPrefs Score=100", play.Do("show"));

        play.Do("wait 1.1", "mouse 690 648", "wait 0.02", "mouse up");
        Assert.Contains("PlayerPrefs Score=200\nPlayerPrefs Streak=2", play.Do("show"));
        play.Do(Tap("S"));
        play.Do("wait 1.5");
        play.Do(Tap("S"));
        Assert.Contains("PlayerPrefs Score=200", play.Do("show"));

        // After X, GO_TO appears and 100 more is scored; B, 1.2 s later, loads scene 0 with the
        // 300 kept as HighScore.
        play.Do(Tap("X"));
        play.Do("wait 1.2");
        Assert.NotNull(play.Of("GO_TO"));
        Assert.Contains("PlayerPrefs Score=300", play.Do("show"));
        play.Do(Tap("B"));
        Assert.Contains("scene 0 loaded", play.Do("wait 1.2"));
        Assert.Contains("PlayerPrefs HighScore=300", play.Do("show"));
    }

    [Fact]
    public void NotegetScoresWhatReachesItAndNotehitTakesTheMisses()
    {
        var play = Rhythm("wait 2");
        // The Q note is taken in its own lane near y 4 with no key pressed, and together with the
        // Z object it makes a streak of 2.
        play.Do(Tap("Q"));
        play.Do("wait 0.8");
        Assert.Null(play.Of("yellow(Clone)"));
        Assert.True(Has(play, "yelloweffect(Clone) tag=Untagged pos=(-7.50, 4."));
        play.Do(Tap("Z"));
        play.Do("wait 0.8");
        Assert.NotNull(play.Of("Go_to"));
        Assert.Contains("PlayerPrefs Score=200\nPlayerPrefs Streak=2", play.Do("show"));

        // An S note that nobody takes ends at (5.00, -1.00), where it goes and the streak falls to
        // 0.
        play.Do(Tap("S"));
        play.Do("wait 2");
        Assert.Null(play.Of("yellow(Clone)"));
        Assert.True(Has(play, "yelloweffect(Clone) tag=Untagged pos=(5.00, -1.00"));
        Assert.Contains("PlayerPrefs Streak=0", play.Do("show"));

        play = Rhythm(Tap("C", "V"));
        play.Do("wait 0.4");
        Assert.NotNull(play.Of("Go_to"));
        Assert.NotNull(play.Of("dia_note"));
        Assert.Null(play.Of("Go_to2"));
        play.Do("wait 1.6");
        Assert.NotNull(play.Of("Go_to2"));
    }

    [Fact]
    public void TheStreakStepsTheScoreAndTheLabelsShowIt()
    {
        var play = Rhythm("wait 2");
        Assert.Contains("PlayerPrefs Score=0", play.Do("show"));
        // Eight notes are taken one by one: seven at 100 and the eighth at 200, where the streak
        // steps the value, give 7 × 100 + 200 = 900.
        for (int hit = 1; hit <= 8; hit++) play.Do(Tap("Q").Append("wait 0.1").ToArray());
        play.Do("wait 1");
        Assert.Contains("PlayerPrefs Score=900\nPlayerPrefs Streak=8", play.Do("show"));
        Assert.Contains("text=900", play.Of("ScoreText"));
        Assert.Contains("text=8", play.Of("StreakText"));

        // The missed S note resets the streak, so the next Q adds 100 again: 900 + 100 = 1000.
        play.Do(Tap("S"));
        play.Do("wait 2");
        Assert.Contains("text=0", play.Of("StreakText"));
        play.Do(Tap("Q"));
        play.Do("wait 1");
        Assert.Contains("text=1000", play.Of("ScoreText"));
    }

    [Fact]
    public void KeysAndTrianglesTurnThePlayerAndShakeTheCamera()
    {
        var play = Rhythm("wait 2");
        // Holding Q, A, E or D turns the player to 155, 205, 25 or 335 degrees, and the camera is
        // off (0, 0, -10) while a key is held.
        foreach (var (key, angle) in new[] { ("Q", "z=155"), ("A", "z=205"), ("E", "z=25"), ("D", "z=335") })
        {
            play.Do("press " + key, "wait 0.1");
            Assert.StartsWith("player tag=Player pos=(0.00, 0.00, 0.00) " + angle, play.Of("player"));
            Assert.DoesNotContain("pos=(0.00, 0.00, -10.00)", play.Of("camera"));
            play.Do("release " + key);
        }
        play.Do("mouse 690 432", "wait 0.1", "mouse up");
        Assert.StartsWith("player tag=Player pos=(0.00, 0.00, 0.00) z=205", play.Of("player"));
    }

    [Fact]
    public void ItemsComeToTheCentreWhereCrtOrPacmanhitTakesThem()
    {
        var play = Rhythm(Tap("Q"));
        play.Do("wait 0.9");
        Assert.Contains("PlayerPrefs Streak=1", play.Do("show"));
        Assert.NotNull(play.Of("upitem(Clone)"));
        play.Do("wait 0.1");
        Assert.Null(play.Of("downitem(Clone)"));
        play.Do("wait 0.4");
        Assert.Null(play.Of("upitem(Clone)"));
        Assert.Contains("PlayerPrefs Streak=0", play.Do("show"));
        play.Do("wait 0.2");
        Assert.Null(play.Of("leftitem(Clone)"));
        Assert.Null(play.Of("rightitem(Clone)"));
        play.Do("wait 0.3");
        Assert.Null(play.Of("dialeft(Clone)"));
    }

    [Fact]
    public void DrumkeyAndThirdbarFollowTheKeys()
    {
        var play = Rhythm(Tap("S"));
        Assert.True(Has(play, "yelloweffect(Clone) tag=Untagged pos=(-4.00, -2.10"));
        Assert.Contains("color=RGBA(0.969, 0.945, 0.560, 0.398)", play.Of("thirdbar"));
        play.Do("wait 0.2");
        Assert.Contains("color=RGBA(1.000, 1.000, 1.000, 1.000)", play.Of("thirdbar"));
        // The click at (690, 432), which turned the player as A does, leaves a red effect at
        // (-7.00, 0.00).
        play.Do("mouse 690 432", "wait 0.02", "mouse up");
        Assert.True(Has(play, "redeffect(Clone) tag=Untagged pos=(-7.00, 0.00"));
    }

    [Fact]
    public void TheSongStartsAfterReadyBlinksThreeTimes()
    {
        var play = Rhythm();
        // Ready is checked every 0.5 s: hidden, then shown, three times over, with the music
        // stopped; at 3.5 s it shows and the music plays.
        foreach (string shown in new[] { "no", "yes", "no", "yes", "no", "yes" })
        {
            play.Do("wait 0.5");
            Assert.Equal(shown == "yes", play.Of("Ready") != null);
            Assert.Contains("isPlaying=False", play.Of("music"));
            Assert.Null(play.Of("take_off"));
        }
        play.Do("wait 0.5");
        Assert.NotNull(play.Of("Ready"));
        Assert.Contains("isPlaying=True", play.Of("music"));
    }

    [Fact]
    public void TheHitZoneScoresEachNoteOnce()
    {
        var play = Rhythm(Tap("S"));
        Assert.Contains("PlayerPrefs Score=0", play.Do("show"));
        play.Do("wait 1.1");
        // Two S taps on the same waiting note score only once: 100 and a streak of 1.
        play.Do(Tap("S"));
        play.Do(Tap("S"));
        Assert.Contains("PlayerPrefs Score=100\nPlayerPrefs Streak=1", play.Do("show"));
    }
}
