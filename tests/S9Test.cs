/*
 * Plays scene S9 after writing the colour and shed choices straight into GameManager, then drags
 * cow5 to the stalls c1 to c4. The first test checks that the sprites follow those fields, and
 * that replay resets every public instance field and loads S1. The second checks that a cow
 * dropped on the wrong stall goes back, and what a long hold does.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class S9Test
{
    [Fact]
    public void The_cows_come_in_under_the_chosen_colours_and_replay_starts_again_at_S1()
    {
        Player player = Game.Play("S9");
        GameManager game = GameManager.Instance;
        // These fields are set after the scene starts and before the 2.2 s wait, and the sprite
        // names checked after that wait must match them.
        game.walls_color = 2;
        game.windows_color = 3;
        game.selection_check = true;
        game.stand_color = 1;
        game.shutter_color = 2;
        game.roof_color = 3;
        game.barrier_color = 1;
        game.piller_color = 2;
        game.shed_item = 5;
        player.Do("wait 2.2");
        string[] parts = { "w1", "d1", "stand", "shutter", "roof", "barrier", "piller" };
        string[] sprites = { "w2", "d3", "stand1", "shutter2", "roof3", "barrier1", "piller2" };
        for (int i = 0; i < parts.Length; i++) Assert.Equal(sprites[i], GameObject.Find(parts[i]).GetComponent<tk2dSprite>().spriteName);
        // Four drags take cow_count to 5, since the count starts at 1, as the failed drop in the
        // second test shows.
        for (int i = 1; i <= 4; i++) foreach (string line in new[] { "drag cow5 c" + i, "wait 2.2" }) player.Do(line);
        Assert.Equal(5, game.cow_count);
        for (int i = 1; i <= 4; i++) Assert.NotNull(GameObject.Find("cow" + i));
        player.Do("wait 10");
        player.Do("click replay");
        // Each public instance field is compared with that of a freshly built GameManager, so a
        // field added later is checked too without changing this test.
        foreach (FieldInfo field in typeof(GameManager).GetFields(BindingFlags.Public | BindingFlags.Instance))
            Assert.Equal(field.GetValue(new GameManager()), field.GetValue(game));
        Assert.Equal("S1", Application.loadedLevelName);
    }

    [Fact]
    public void A_cow_dropped_away_from_its_stall_goes_back()
    {
        Game.Play("S9", "wait 2.2", "drag cow5 c2");
        Assert.Equal(-0.08f, GameObject.Find("cow5").transform.position.x, 2);
        Assert.Equal(1, GameManager.Instance.cow_count);
        // Held on after the cow is in its stall until the next cow walks in: let go, that cow stays where it stands.
        Game.Play("S9", "wait 2.2", "drag cow5 c1 8");
        Assert.Equal(-2.38f, GameObject.Find("cow5").transform.position.y, 2);
        Assert.Equal(2, GameManager.Instance.cow_count);
    }
}
