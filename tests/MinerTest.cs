/*
 * Drives the miner with taps: an upper one walks him, a lower one casts with the drag animation,
 * and one during the cast neither walks him nor turns the hook; the second test records the idle
 * hook's swing.
 */
using System;
using UnityEngine;
using Xunit;

public class MinerTest : LevelTest
{
    [Fact]
    public void MinerWalksToAnUpperTapAndCastsOnALowerOne()
    {
        Transform man = GameObject.Find("man").transform;
        Animator animator = man.GetComponent<Animator>();
        Run(1.5f);
        Assert.True(man.position.y < 1.94f);
        Engine.Tap(250, 400);
        Run(2);
        // The stub camera puts x 250 at (250 − 400) / 100 = 1.5 units left of its centre.
        Assert.InRange(man.position.x, -1.6f, -1.4f);
        Assert.False(StartMan.isMove);
        Engine.Tap(400, 100);
        Run(Level.Frame);
        Assert.True(StartMan.isDragDown);
        Assert.False(animator.GetBool("isIdle"));
        Assert.True(animator.GetBool("isDragGold"));
        float hook = GameObject.Find("Hook_main").transform.rotation.z;
        Engine.Tap(700, 400);
        Run(1);
        Assert.False(StartMan.isMove);
        Assert.Equal(hook, GameObject.Find("Hook_main").transform.rotation.z);
    }

    [Fact]
    public void IdleHookSwingsBetweenTheLimits()
    {
        Transform hook = GameObject.Find("Hook_main").transform;
        float low = 0, high = 0;
        for (int i = 0; i < 240; i++)
        {
            Run(Level.Frame);
            low = Math.Min(low, hook.rotation.z);
            high = Math.Max(high, hook.rotation.z);
        }
        // rotation.z is the sine of half the turn, so ±0.51 means about ±61 degrees.
        Assert.InRange(low, -0.52f, -0.5f);
        Assert.InRange(high, 0.5f, 0.52f);
    }
}
