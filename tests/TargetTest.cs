using System.Linq;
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
        Assert.Contains((Target.MoneyFomat(Score.listTarget[1]) + " $", new Rect(100, 40, 100, 40)), Engine.drawn);
        Assert.Equal(new[] { "Target Screen" }, GoogleAnalytics.screens);
        Assert.True(SoundsEffect.Instance.GetComponents<AudioSource>()[24].isPlaying);
    }
}
