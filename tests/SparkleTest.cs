/*
 * Checks each gold kind's worth, the sparkle that appears on the big gold within about four
 * seconds, that worth does not carry to a copy, and the lifetimes of the two star prefabs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SparkleTest : LevelTest
{
    [Fact]
    public void GoldIsWorthItsKindAndSparklesAtItsTop()
    {
        GameObject big = GameObject.Find("big-gold");
        Assert.Equal(500, big.GetComponent<StarForGold>().getMoney());
        Assert.Equal(250, GameObject.Find("normal-gold").GetComponent<StarForGold>().getMoney());
        Assert.Equal(100, GameObject.Find("small-gold").GetComponent<StarForGold>().getMoney());
        Run(4.1f);
        // Single also fails if more than one object is parented to the big gold.
        GameObject sparkle = Engine.scene.Single(o => o.transform.parent == big.transform);
        Assert.StartsWith("star", sparkle.name);
        Assert.Equal(-2.03f, sparkle.transform.position.x, 3);
        Assert.Equal(-1.19f, sparkle.transform.position.y, 3);
    }

    [Fact]
    public void ClonedGoldIsWorthNothingUntilSet()
    {
        // Worth set on the scene's gold does not reach the copy, so getMoney starts at 0.
        StarForGold clone = ((GameObject)Object.Instantiate(GameObject.Find("big-gold"))).GetComponent<StarForGold>();
        Assert.Equal(0, clone.getMoney());
        clone.setMoney(300);
        Assert.Equal(300, clone.getMoney());
    }

    [Fact]
    public void StarFadesAwayAndStar2SpinsOn()
    {
        GameObject star = (GameObject)Object.Instantiate(Resources.Load("prefabs/star1"));
        GameObject star2 = (GameObject)Object.Instantiate(Resources.Load("prefabs/star2"));
        Run(0.3f);
        Assert.InRange(star.transform.localScale.x, 0.85f, 1);
        // For a turn about z only, a z of 0.5 is the sine of half a 60 degree turn.
        Assert.Equal(0.5f, star2.transform.rotation.z, 2);
        Run(1);
        Assert.DoesNotContain(star, Engine.scene);
        Run(10);
        Assert.Contains(star2, Engine.scene);
        Assert.InRange(star2.transform.localScale.x, -0.1f, 1.2f);
    }
}
