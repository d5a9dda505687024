/*
 * Tests the level countdown: winning or losing when time runs out, the timer and level labels, the
 * pause menu, the clock item and the Escape key. Each test sets static game fields or PlayerPrefs,
 * advances play with Run, taps GUI points, and then checks spawned objects, sounds, prefs and
 * drawn text. The labels assume a 60-second level, since "00 : 42" shows after Run(18).
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TimeTest : LevelTest
{
    /// <summary>
    /// Tap takes GUI coordinates, whose y counts down from the top, and flips them to screen
    /// coordinates, whose y counts up; it then steps one frame so the tap is handled.
    /// </summary>
    static void Tap(float x, float guiY)
    {
        Engine.Tap(x, Screen.height - guiY);
        Engine.Step(Level.Frame);
    }

    [Fact]
    public void ReachingTheTargetWinsWhenTimeIsUp()
    {
        // The score meets the level target before the countdown starts.
        Score.score = Score.listTarget[1];
        Run(50);
        Assert.True(Sound(5).isPlaying);
        // After 50 + 10 seconds the countdown ends, and the level is won and paused.
        Run(10);
        Assert.True(TimeScript.paused && TimeScript.isWin);
        Assert.Equal(Score.score, PlayerPrefs.GetInt("Score"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
        Assert.NotNull(GameObject.Find("Dark-BG(Clone)"));
        Assert.NotNull(GameObject.Find("win(Clone)"));
        Assert.NotNull(GameObject.Find("NewAchie(Clone)"));
        Assert.False(GameObject.Find("man").GetComponent<Animator>().enabled);
        Assert.True(Sound(17).isPlaying);
        // With no earlier records, both highest values rise to this level's values.
        Assert.Equal(1, PlayerPrefs.GetInt("LevelHighest"));
        Assert.Equal(Score.score, PlayerPrefs.GetInt("ScoreHighest"));
    }

    [Fact]
    public void TimerAndLevelShowAndBlinkInTheLastTenSeconds()
    {
        Run(18);
        Assert.Contains("00 : 42", Drawn());
        Assert.Contains("Level : 1", Drawn());
        Run(33);
        Assert.Contains("00 : 09", Drawn());
        // At 51 seconds, 9 seconds remain; 0.6 seconds later the blinking label is in its hidden
        // phase.
        Run(0.6f);
        Assert.DoesNotContain("00 : 09", Drawn());
        // An open go-to-menu question hides the level label.
        TimeScript.questionGoMenu = true;
        Run(Level.Frame);
        Assert.DoesNotContain("Level : 1", Drawn());
    }

    [Fact]
    public void PauseStopsTheLevelAndOpensTheMenu()
    {
        GameObject wagon = new GameObject("wagon");
        wagon.AddComponent<Animator>().SetBool("isDragGold", true);
        wagon.AddComponent<wagonController>();
        new GameObject("Dark_Wizard").AddComponent<Animator>();
        Run(51);
        // The pause tap comes at 51 seconds, so 60 - 51 = 9 seconds remain.
        Tap(779, 70);
        Assert.True(TimeScript.paused);
        Assert.False(Sound(5).isPlaying);
        Assert.True(wagon.GetComponent<Animator>().GetBool("isIdle"));
        Assert.False(wagon.GetComponent<Animator>().GetBool("isDragGold"));
        Assert.False(GameObject.Find("Dark_Wizard").GetComponent<Animator>().enabled);
        Assert.Equal(5, GameObject.Find("boadMenu(Clone)").transform.position.y);
        // Three more seconds pass while paused, and the time stays at 9.
        Run(3);
        Assert.Equal(9, TimeScript.Instance.getTime());
        // Nothing is drawn at x 760 while paused.
        Assert.DoesNotContain(Engine.drawn, d => d.rect.x == 760);
    }

    [Fact]
    public void WinShowsTheScoreAndContinuesToTheShop()
    {
        PlayerPrefs.SetInt("LevelHighest", 1);
        Score.score = 1234;
        Run(61);
        // The score is shown with a thousands separator, so 1234 appears as "$ 1,234".
        Assert.Contains("$ 1,234", Drawn());
        Tap(500, 350);
        Assert.Equal("Shop", Application.loadedLevelName);
        // A tap at a second point opens the back-to-menu question.
        Tap(300, 350);
        Assert.NotNull(GameObject.Find("QuestionBackMenu(Clone)"));
    }

    [Fact]
    public void LossLowersTheLevelAndOffersTryingAgain()
    {
        // The score never reached the target, so time running out is a loss and the level drops
        // from 1 to 0.
        Run(60);
        Assert.False(TimeScript.isWin);
        Assert.Equal(0, Score.currentLevel);
        Assert.Equal(0, PlayerPrefs.GetInt("Resume"));
        Assert.Equal(0, PlayerPrefs.GetInt("Level"));
        Assert.Equal(1, GameObject.Find("lose(Clone)").transform.position.y);
        Assert.True(Sound(18).isPlaying);
        Assert.Contains("Level : 1", Drawn());
        Tap(300, 410);
        Assert.NotNull(GameObject.Find("QuestionTryAgain(Clone)"));
        TimeScript.questionGoMenu = false;
        Tap(500, 410);
        Assert.NotNull(GameObject.Find("TryAgain(Clone)"));
    }

    [Fact]
    public void PendingIncreaseThatReachesTheTargetWinsInstead()
    {
        // Only the pending score, not the shown one, reaches the target.
        Score.scoreNew = Score.listTarget[1];
        Score.isIncrease = true;
        Run(61);
        Assert.True(TimeScript.isWin);
        Assert.Equal(Score.scoreNew, PlayerPrefs.GetInt("Score"));
        Assert.DoesNotContain("Lose level 1 Screen", GoogleAnalytics.screens);
    }

    [Fact]
    public void RecordsOnlyRiseAndAchievementsOnlyComeOnce()
    {
        // Records already at or above this result stay unchanged and give no achievement.
        PlayerPrefs.SetInt("LevelHighest", 1);
        PlayerPrefs.SetInt("ScoreHighest", 99999);
        Score.score = Score.listTarget[1];
        Run(61);
        Assert.True(TimeScript.isWin);
        Assert.Null(GameObject.Find("NewAchie(Clone)"));
        Assert.Equal(1, PlayerPrefs.GetInt("LevelHighest"));
        Assert.Equal(99999, PlayerPrefs.GetInt("ScoreHighest"));
    }

    [Fact]
    public void ClockItemAddsFifteenSecondsAndTheDelayHoldsTheCountdown()
    {
        InstanceItem.isClock = true;
        // The delay holds the countdown, so 60 + 15 = 75 seconds still reads "01 : 15" after 3
        // seconds.
        ControllerApplication.delay = 1;
        Run(3);
        Assert.Contains("01 : 15", Drawn());
        ControllerApplication.delay = 0;
        // Once the delay is cleared, one second ticks off: 75 becomes 74.
        Run(1);
        Assert.Contains("01 : 14", Drawn());
    }

    [Fact]
    public void EscapeAfterTimeUpAsksToGoBackUnlessAnotherScreenIsOpen()
    {
        Run(61);
        // Escape is ignored while the coin screen or the try-again question is open.
        MenuController.isCoin = true;
        Engine.Press(KeyCode.Escape);
        Run(Level.Frame);
        MenuController.isCoin = false;
        TimeScript.questionTryAgain = true;
        Engine.Press(KeyCode.Escape);
        Run(Level.Frame);
        Assert.Null(GameObject.Find("QuestionBackMenu(Clone)"));
        TimeScript.questionTryAgain = false;
        Engine.Press(KeyCode.Escape);
        Run(Level.Frame);
        Assert.NotNull(GameObject.Find("QuestionBackMenu(Clone)"));
    }
}
