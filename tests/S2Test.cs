/*
 * Plays scene S2 from its start through four wrecking-ball clicks and checks the result through
 * the shared GameManager, named scene objects and PlayerPrefs. knockDown is the common opening,
 * and the first test asserts that the house has faded out by its end. The first test then drags
 * the drill to each piece, moves the crane and follows the next button to S1. The second shows
 * that a drill dropped in the wrong place is put back and counts nothing.
 */
using UnityEngine;
using Xunit;

public class S2Test
{
    static readonly string[] knockDown = { "wait 7.7", "click wreakballButton", "wait 2.2", "click wreakballButton", "wait 2.2",
        "click wreakballButton", "wait 2.2", "click wreakballButton", "wait 5.2" };

    [Fact]
    public void Knocking_down_the_old_house_ends_in_S1()
    {
        Player player = Game.Play("S2", knockDown);
        Assert.Equal(0f, GameObject.Find("house").GetComponent<tk2dSprite>().color.a);
        Assert.Equal(5, GameManager.Instance.crack_count);
        // Drags the object named moving onto piece1, piece2 and piece3 in turn. Each piece must be
        // fully opaque before the next, and after all three, collision_count reads 3.
        for (int i = 1; i <= 3; i++)
        {
            player.Do("drag moving piece" + i + " 4");
            Assert.True(GameObject.Find("piece" + i).GetComponent<tk2dSprite>().color.a >= 1f);
            player.Do("wait 2.2");
        }
        Assert.Equal(3, GameManager.Instance.collision_count);
        player.Do("wait 4");
        // xUnit rounds both values to two decimals before comparing, so any x that rounds to -6.53
        // passes.
        Assert.Equal(-6.53f, GameObject.Find("crane1").transform.position.x, 2);
        foreach (string line in new[] { "hold btnfwd 6.5", "wait 2.5", "hold btnback 7" }) player.Do(line);
        // The clipped sprites s3 and s4 must end with clip rects of equal width after the crane
        // goes forward and back.
        Assert.Equal(GameObject.Find("s3").GetComponent<tk2dClippedSprite>().ClipRect.width, GameObject.Find("s4").GetComponent<tk2dClippedSprite>().ClipRect.width);
        player.Do("wait 3.2");
        player.Do("click next");
        Assert.Equal("S1", Application.loadedLevelName);
        // PlayerPrefs lives in a static dictionary here, so level2 stays set for every later test
        // in the same run.
        Assert.Equal(1, PlayerPrefs.GetInt("level2"));
    }

    [Fact]
    public void A_drill_dropped_away_from_its_piece_goes_back()
    {
        // Dropped on piece3 at the start: the drill returns to x -3.87, no hit is counted and
        // piece1 stays hidden.
        Game.Play("S2", knockDown).Do("drag moving piece3 1");
        Assert.Equal(-3.87f, GameObject.Find("moving").transform.position.x, 2);
        Assert.Equal(0, GameManager.Instance.collision_count);
        Assert.Equal(0f, GameObject.Find("piece1").GetComponent<tk2dSprite>().color.a);
        // Held on through the drilling and the ride back: let go, the drill stays at home.
        Game.Play("S2", knockDown).Do("drag moving piece1 6");
        Assert.Equal(-2.18f, GameObject.Find("moving").transform.position.y, 2);
        Assert.Equal(1, GameManager.Instance.collision_count);
    }
}
