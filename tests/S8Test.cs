/*
 * Plays scene S8, where for each of the five parts an item button and a colour button g1 to g3 are
 * clicked and the spray is dragged onto that part. Sprite reads a sprite's name by object name. A
 * painted part's _a sprite is named for the part plus its colour: roof with g3 gives roof3.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class S8Test
{
    static readonly string[] parts = { "stand", "shutter", "roof", "barrier", "piller" };

    static string Sprite(string name) => GameObject.Find(name).GetComponent<tk2dSprite>().spriteName;

    [Fact]
    public void Painting_the_five_parts_ends_in_S9()
    {
        int[] colours = { 1, 2, 3, 1, 2 };
        var lines = new List<string>();
        for (int i = 0; i < 5; i++)
            lines.AddRange(new[] { "click item" + (i + 1), "click g" + colours[i], "wait 2.2", "drag spray " + parts[i] + " 4", "wait 2.2" });
        Player player = Game.Play("S8", lines.ToArray());
        player.Do("wait 3.3");
        for (int i = 0; i < 5; i++) Assert.Equal(parts[i] + colours[i], Sprite(parts[i] + "_a"));
        player.Do("click next");
        Assert.Equal("S9", Application.loadedLevelName);
    }

    [Fact]
    public void Releasing_the_spray_away_from_the_stand_leaves_it_unpainted()
    {
        Game.Play("S8", "click item1", "click g2", "wait 2.2", "drag spray shutter 2", "wait 3");
        // The spray is held on shutter while stand is chosen, so stand stays transparent, stand_a
        // gets no sprite name and all five item buttons stay disabled.
        Assert.Equal(0, GameObject.Find("stand").GetComponent<tk2dSprite>().color.a);
        Assert.Null(Sprite("stand_a"));
        for (int i = 1; i <= 5; i++) Assert.False(GameObject.Find("item" + i).GetComponent<tk2dButton>().enabled);
    }
}
