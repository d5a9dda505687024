/*
 * Checks what the first frame of a level shows, the comma grouping of money, and how targets past
 * level 80 grow from the saved value.
 */
using UnityEngine;
using Xunit;

public class TargetTest : LevelTest
{
    [Fact]
    public void LevelStartShowsTheFirstTargetAtTheMarker()
    {
        Run(Level.Frame);
        Assert.Equal(1, Score.currentLevel);
        Assert.Equal(Score.listTarget[1], Score.scoreTargetEndless);
        // Compared after the GUI matrix, which Engine resets to identity before each OnGUI.
        Assert.Contains((Target.MoneyFomat(Score.listTarget[1]) + " $", new Rect(100, 40, 100, 40)), Engine.drawn);
        Assert.Equal(new[] { "Target Screen" }, GoogleAnalytics.screens);
        Assert.True(Sound(24).isPlaying);
    }

    [Theory]
    [InlineData(999, "999")]
    [InlineData(1005, "1,005")]
    [InlineData(1234567, "1,234,567")]
    [InlineData(-5000, "-5000")]
    public void MoneyGroupsDigitsByThree(int money, string shown)
    {
        // 1005 shows the lower group padded to three digits; a negative number is left ungrouped.
        Assert.Equal(shown, Target.MoneyFomat(money));
    }

    [Fact]
    public void PastLevel80EachTargetBuildsOnTheSavedOne()
    {
        Score.currentLevel = 80;
        new GameObject("Target").AddComponent<Target>();
        int first = Score.scoreTargetEndless;
        // listTarget[80] is 75305, so the first endless target lies between 80305 and 85305.
        Assert.InRange(first - Score.listTarget[80], 5000, 10000);
        Assert.Equal(first, PlayerPrefs.GetInt("ScoreEndless"));

        new GameObject("Target").AddComponent<Target>();
        Assert.Equal(82, Score.currentLevel);
        Assert.InRange(Score.scoreTargetEndless - first, 5000, 10000);
        Assert.Equal(Score.scoreTargetEndless, PlayerPrefs.GetInt("ScoreEndless"));
    }
}
