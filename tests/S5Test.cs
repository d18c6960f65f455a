/*
 * Plays scene S5: a colour button and a wall or window choice are clicked, then the spray is
 * dragged onto a wall or window sprite. The first test paints the walls in colour 2 and the
 * windows in 3, then checks the sprite names, GameManager's colour fields and the change to S7.
 * The second releases the spray on Grid and finds nothing painted and the scene still S5.
 */
using UnityEngine;
using Xunit;

public class S5Test
{
    [Fact]
    public void Painting_the_walls_in_2_and_the_windows_in_3_ends_in_S7()
    {
        // A press on a button let go elsewhere chooses nothing.
        Player player = Game.Play("S5", "wait 0.5", "drag btn2 spray 1");
        // GameObject.Find gives null because no active object is named walls after the drag away
        // from btn2.
        Assert.Null(GameObject.Find("walls"));
        foreach (string line in new[] { "click btn2", "click wall2", "wait 1.2", "drag spray w2 4", "wait 1.5" }) player.Do(line);
        Assert.False(GameObject.Find("sprayParticles").GetComponent<ParticleSystem>().isPlaying);
        foreach (string line in new[] { "click btn1", "click window3", "wait 1.2", "drag spray d2 4", "wait 2.5" }) player.Do(line);
        Assert.Equal("w2", GameObject.Find("w2").GetComponent<tk2dSprite>().spriteName);
        Assert.True(GameObject.Find("w2").GetComponent<tk2dSprite>().color.a >= 1);
        // Window d2 takes sprite d3: the name carries the colour 3 chosen with btn1, not the
        // window's own number.
        Assert.Equal("d3", GameObject.Find("d2").GetComponent<tk2dSprite>().spriteName);
        Assert.True(GameObject.Find("d2").GetComponent<tk2dSprite>().color.a >= 1);
        player.Do("click next");
        Assert.Equal("S7", Application.loadedLevelName);
        Assert.Equal(2, GameManager.Instance.walls_color);
        Assert.Equal(3, GameManager.Instance.windows_color);
    }

    [Fact]
    public void Releasing_the_spray_away_from_the_walls_leaves_them_unpainted()
    {
        Game.Play("S5", "wait 0.5", "click btn2", "click wall2", "wait 1.2", "drag spray Grid 4", "wait 3", "click next");
        Assert.Equal(0f, GameObject.Find("w2").GetComponent<tk2dSprite>().color.a);
        // next stays at y -10, and clicking it leaves the scene at S5.
        Assert.Equal(-10f, GameObject.Find("next").transform.position.y);
        Assert.Equal("S5", Application.loadedLevelName);
    }
}
