using UnityEngine;

/// <summary>
/// Keeps the streak of notes hit in a row and what the next hit is worth; diaget, noteget, notehit
/// and pacmanhit find it by the name "GameManager".
/// </summary>
public class GameManager : MonoBehaviour
{
    int streak;

    // Start is called before the first frame update
    void Start()
    {
        // Each play starts from a Score of 0; the best one stays under HighScore.
        PlayerPrefs.SetInt("Score", 0);
    }

    public void AddStreak()
    {
        streak++;
        PlayerPrefs.SetInt("Streak", streak);
    }

    public void ResetStreak()
    {
        streak = 0;
        PlayerPrefs.SetInt("Streak", streak);
    }

    /// <summary>
    /// A hit is worth 100 times the multiplier: 1, then 2 from a streak of 8, 3 from 16 and 4 from 24.
    /// </summary>
    public int GetScore()
    {
        return 100 * System.Math.Min(streak / 8 + 1, 4);
    }

    public void Win()
    {
        if (PlayerPrefs.GetInt("Score") > PlayerPrefs.GetInt("HighScore"))
            PlayerPrefs.SetInt("HighScore", PlayerPrefs.GetInt("Score"));
    }
}
