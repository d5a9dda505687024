/*
 * Checks that stopAllSound spares the looping music, that a saved Sound of 0 mutes effects but not
 * music, and that a repeat one-shot mid-play is dropped.
 */
using UnityEngine;
using Xunit;

public class SoundsTest : LevelTest
{
    [Fact]
    public void StopAllSoundSparesTheLoopingMusic()
    {
        SoundsEffect.Instance.MakeNhacNenSound(true);
        SoundsEffect.Instance.MakeNhacMenuSound(true);
        SoundsEffect.Instance.MakeClickSound();
        Assert.True(Sound(19).isPlaying);
        SoundsEffect.Instance.stopAllSound();
        Assert.False(Sound(19).isPlaying);
        Run(2);
        Assert.True(Sound(0).isPlaying && Sound(15).isPlaying);
    }

    [Fact]
    public void EffectsAreMutedUnlessSoundIsOneButMusicPlays()
    {
        PlayerPrefs.SetInt("Sound", 0);
        Object.Instantiate(Resources.Load("prefabs/SoundsEffect"));
        SoundsEffect.Instance.MakeClickSound();
        SoundsEffect.Instance.MakeNhacNenSound(true);
        Assert.False(Sound(19).isPlaying);
        Assert.True(Sound(0).isPlaying);
    }

    [Fact]
    public void OneShotCalledDuringPlaybackIsDropped()
    {
        SoundsEffect.Instance.MakeAnTiemSound();
        Run(0.6f);
        SoundsEffect.Instance.MakeAnTiemSound();
        // 1.2 seconds in all: a restart at 0.6 would still be playing against one-second clips, so
        // silence shows the second call was dropped.
        Run(0.6f);
        Assert.False(Sound(4).isPlaying);
    }
}
