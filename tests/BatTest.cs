/*
 * Samples the bat at 7.5, 18 and 19 seconds, expecting a new height by 18 seconds and a move of
 * about half a unit left after it.
 */
using UnityEngine;
using Xunit;

public class BatTest : LevelTest
{
    [Fact]
    public void BatWrapsAtEachEdgeAndTurnsAround()
    {
        Transform bat = GameObject.Find("bat").transform;
        Run(7.5f);
        Assert.InRange(bat.position.x, -0.71f, -0.6f);
        float y = bat.position.y;
        Assert.InRange(y, -1.4f, 0.5f);
        Run(10.5f);
        Assert.InRange(bat.position.x, 4.4f, 4.5f);
        Assert.NotEqual(y, bat.position.y);
        Run(1);
        Assert.InRange(bat.position.x, 3.9f, 4f);
    }
}
