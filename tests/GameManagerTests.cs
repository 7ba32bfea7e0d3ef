/*
 * Drives a bare GameManager by direct calls, with no scene. The streak raises the GetScore value
 * from 100 to 200 at the eighth hit, to 300 at the sixteenth and to 400 by the fortieth. A miss
 * sets it back, and Win keeps the higher of two scores as HighScore.
 */
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameManagerTests
{
    [Fact]
    public void StreakStepsTheScoreAMissResetsItAndWinKeepsTheBest()
    {
        Engine.Reset();
        var gm = new GameObject("GameManager").AddComponent<GameManager>();
        for (int hit = 1; hit <= 7; hit++) gm.AddStreak();
        Assert.Equal(100, gm.GetScore());
        gm.AddStreak();
        Assert.Equal(200, gm.GetScore());
        for (int hit = 9; hit <= 16; hit++) gm.AddStreak();
        Assert.Equal(300, gm.GetScore());
        for (int hit = 17; hit <= 40; hit++) gm.AddStreak();
        Assert.Equal(400, gm.GetScore());
        Assert.Equal(40, PlayerPrefs.GetInt("Streak"));

        gm.ResetStreak();
        Assert.Equal(100, gm.GetScore());
        Assert.Equal(0, PlayerPrefs.GetInt("Streak"));

        // Win after a lower Score leaves the earlier 500 in place.
        PlayerPrefs.SetInt("Score", 500);
        gm.Win();
        PlayerPrefs.SetInt("Score", 300);
        gm.Win();
        Assert.Equal(500, PlayerPrefs.GetInt("HighScore"));
    }
}
