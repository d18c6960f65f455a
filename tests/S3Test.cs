/*
 * Runs scene S3 once through to its next button and the change to S4, and once with a press held
 * on btnback from the start, after which the crane must still be at x -7.66.
 */
using UnityEngine;
using Xunit;

public class S3Test
{
    [Fact]
    public void Preparing_the_ground_ends_in_S4()
    {
        Game.Play("S3", "wait 2.2", "hold btnfwd 6.5", "wait 5", "hold btnback 6.5", "wait 8", "click btn", "wait 40", "click next");
        Assert.Equal("S4", Application.loadedLevelName);
    }

    [Fact]
    public void A_press_beside_the_forward_button_leaves_the_crane_where_it_is()
    {
        Game.Play("S3", "wait 2.2", "hold btnback 3");
        Assert.Equal(-7.66f, GameObject.Find("crane1").transform.position.x, 2);
    }
}
