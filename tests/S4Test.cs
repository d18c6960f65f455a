/*
 * Plays scene S4, where cement is laid with kandi on the numbered c spots, wall pieces are dragged
 * onto their shadows, and then the hammer is dragged to five d spots. Cement performs one cement
 * step. Alpha reads a sprite's opacity by object name, and the tests read 1 as placed and 0 as not
 * shown.
 */
using UnityEngine;
using Xunit;

public class S4Test
{
    /// <summary>
    /// Clicks kandi, waits for it, drags it onto spot c followed by the number c, and waits for
    /// that cement to settle.
    /// </summary>
    static void Cement(Player player, int c)
    {
        foreach (string line in new[] { "click kandi", "wait 1.2", "drag kandi c" + c, "wait 3.2" }) player.Do(line);
    }

    static float Alpha(string name) => GameObject.Find(name).GetComponent<tk2dSprite>().color.a;

    [Fact]
    public void Building_the_walls_ends_in_S5()
    {
        Player player = Game.Play("S4", "wait 4.2");
        int c = 1;
        for (int w = 1; w <= 29; w++)
        {
            // Cement 1–14 before walls 1–14, cement 15–19 before wall 15, then one before each of walls 16–23.
            for (; c <= (w <= 14 ? w : w <= 23 ? w + 4 : 27); c++) Cement(player, c);
            player.Do("drag " + w + " " + w + "_shadow");
            player.Do("wait 3");
        }
        for (int d = 1; d <= 5; d++)
        {
            // Held on after the second blow until the hammer comes back: let go, it stays there.
            player.Do("drag hammer d" + d + (d == 2 ? " 8" : ""));
            player.Do("wait 3");
            if (d == 2) Assert.Equal(-2.75f, GameObject.Find("hammer").transform.position.y, 2);
        }
        player.Do("wait 1.5");
        for (int i = 1; i <= 27; i++) Assert.Equal(1f, Alpha("c" + i));
        for (int i = 1; i <= 29; i++) Assert.Equal(1f, Alpha(i + "_shadow"));
        Assert.Equal(30, GameManager.Instance.wall_count);
        // After the five hammer blows, hammerCollider must read 6.
        Assert.Equal(6, GameManager.Instance.hammerCollider);
        Assert.Equal(-7f, GameObject.Find("kandi").transform.position.x, 2);
        Assert.Null(GameObject.Find("arrow").GetComponent<DownArrowEffect>());
        Assert.Equal(4.04f, GameObject.Find("next").transform.position.x, 2);
        player.Do("click next");
        Assert.Equal("S5", Application.loadedLevelName);
    }

    [Fact]
    public void A_wall_piece_dropped_away_from_its_shadow_goes_back()
    {
        Player player = Game.Play("S4", "wait 4.2");
        Cement(player, 1);
        // Wall 1 is dropped on kandi instead of 1_shadow, so it returns to x -6, its shadow stays
        // hidden and wall_count stays at its starting 1.
        player.Do("drag 1 kandi");
        Assert.Equal(-6f, GameObject.Find("1").transform.position.x, 2);
        Assert.Equal(0f, Alpha("1_shadow"));
        Assert.Equal(1, GameManager.Instance.wall_count);
    }
}
