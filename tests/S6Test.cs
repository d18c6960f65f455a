/*
 * Plays scene S6, where the 46 numbered pieces are each dragged onto their shadow, and pieces 14
 * to 25 are each followed by a hammer drag to arrow. After every piece, shed_counter must be one
 * above the piece number, the shadow opaque and the piece hidden. The shed front shows at the end,
 * and next leads to S8.
 */
using UnityEngine;
using Xunit;

public class S6Test
{
    static float Alpha(string name) => GameObject.Find(name).GetComponent<tk2dSprite>().color.a;

    [Fact]
    public void Building_the_shed_ends_in_S8()
    {
        Player player = Game.Play("S6");
        for (int piece = 1; piece <= 46; piece++)
        {
            player.Do("wait 1");
            player.Do("drag " + piece + " " + piece + "shadow");
            if (piece >= 14 && piece <= 25)
            {
                player.Do("wait 1");
                player.Do("drag hammer arrow");
                Assert.Equal(0f, Alpha("arrow"));
                player.Do("wait 1");
                Assert.Equal(-10.96f, GameObject.Find("hammer").transform.position.x, 2);
            }
            // shed_counter starts at 1, as the second test shows, so it reads 2 after piece 1 and
            // 47 after piece 46.
            Assert.Equal(piece + 1, GameManager.Instance.shed_counter);
            Assert.Equal(1f, Alpha(piece + "shadow"));
            Assert.Equal(0f, Alpha("" + piece));
        }
        player.Do("wait 1");
        Assert.Equal(1f, Alpha("front"));
        Assert.Equal(8.47f, GameObject.Find("next").transform.position.x, 2);
        player.Do("click next");
        Assert.Equal("S8", Application.loadedLevelName);
    }

    [Fact]
    public void A_piece_dropped_away_from_its_shadow_goes_back()
    {
        Game.Play("S6", "wait 1", "drag 1 pos2");
        // Dropped on pos2 instead of 1shadow, piece 1 goes back to x -8 and nothing is counted.
        Assert.Equal(-8f, GameObject.Find("1").transform.position.x, 2);
        Assert.Equal(0f, Alpha("1shadow"));
        Assert.Equal(1, GameManager.Instance.shed_counter);
    }
}
