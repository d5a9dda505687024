using UnityEngine;

/// <summary>
/// Money and level of the current run, shared by the level scripts.
/// </summary>
public class Score {

    public static int score;
    // A pending raise of the score, applied by TimeScript when time runs out.
    public static int scoreNew;
    public static bool isIncrease;
    public static int currentLevel;
    public static int scoreTargetEndless;

    // Money target of each level, indexed by level; Target reads it up to level 80.
    public static int[] listTarget = {
        0, 650, 1205, 1770, 2345, 2930, 3525, 4130, 4745, 5370,
        6005, 6650, 7305, 7970, 8645, 9330, 10025, 10730, 11445, 12170,
        12905, 13650, 14405, 15170, 15945, 16730, 17525, 18330, 19145, 19970,
        20805, 21650, 22505, 23370, 24245, 25130, 26025, 26930, 27845, 28770,
        29705, 30650, 31605, 32570, 33545, 34530, 35525, 36530, 37545, 38570,
        39605, 40650, 41705, 42770, 43845, 44930, 46025, 47130, 48245, 49370,
        50505, 51650, 52805, 53970, 55145, 56330, 57525, 58730, 59945, 61170,
        62405, 63650, 64905, 66170, 67445, 68730, 70025, 71330, 72645, 73970,
        75305
    };

    /// <summary>
    /// Past level 80 each target builds on the last: the saved "ScoreEndless" plus add, saved back.
    /// </summary>
    public static void setScoreEndless(int add)
    {
        scoreTargetEndless = PlayerPrefs.GetInt("ScoreEndless") + add;
        PlayerPrefs.SetInt("ScoreEndless", scoreTargetEndless);
    }
}
