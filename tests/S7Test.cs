/*
 * Plays scene S7: the cutter is dragged to c1 to c8 to cut the trees, then the even-numbered logs
 * are dragged to intake. The first test checks the counts, each tree's Animator, sorting order and
 * position, and the change to S6. The second sends Console.Out to a StringWriter to check that no
 * off screen message is written while the cutter is pressed too early, released short of the tree
 * or dropped on the intake.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class S7Test
{
    [Fact]
    public void Cutting_the_trees_and_sawing_the_logs_ends_in_S6()
    {
        Player player = Game.Play("S7", "wait 1.2", "drag cutter c1");
        Assert.Equal(1f, GameObject.Find("cutter").transform.localScale.x);
        // Range(2, 7) yields 2 to 8: c2 to c7 are each followed by wait 2 and c8 by wait 4. Logs
        // 2, 4, 6 and 8 then each go to intake with a wait of 6.2 s.
        var lines = new[] { "wait 2" }
            .Concat(Enumerable.Range(2, 7).SelectMany(i => new[] { "drag cutter c" + i, i < 8 ? "wait 2" : "wait 4" }))
            .Concat(new[] { 2, 4, 6, 8 }.SelectMany(i => new[] { "drag " + i + " intake", "wait 6.2" }));
        foreach (string line in lines) player.Do(line);
        // cutting_count starts at 1, as the second test shows, so the eight cuts give 9.
        Assert.Equal(9, GameManager.Instance.cutting_count);
        Assert.Equal(8, GameManager.Instance.log_count);
        for (int i = 1; i <= 8; i++)
        {
            GameObject tree = GameObject.Find("" + i);
            Assert.True(tree.GetComponent<Animator>().enabled);
            // Odd trees keep order 0, while the even ones, which were dragged to intake, end at
            // order 6 and x 4.
            Assert.Equal(i % 2 == 1 ? 0 : 6, tree.GetComponent<tk2dSprite>().SortingOrder);
            if (i % 2 == 0) Assert.Equal(4f, tree.transform.position.x, 2);
        }
        Assert.Equal(3.73f, GameObject.Find("cutter").transform.position.x, 2);
        Assert.Equal(-2.21f, GameObject.Find("next").transform.position.y, 2);
        player.Do("click next");
        Assert.Equal("S6", Application.loadedLevelName);
    }

    [Fact]
    public void A_cutter_pressed_on_its_way_in_or_released_before_the_tree_or_on_the_wood_machine_cuts_nothing()
    {
        // Debug.Log writes to the console in this stub, so swapping Console.Out captures it; the
        // writer is put back right after the run, before the asserts.
        var output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        Game.Play("S7", "wait 0.5", "drag cutter c1", "wait 0.7", "drag cutter pos1", "drag cutter intake");
        Console.SetOut(console);
        Assert.DoesNotContain("off screen", output.ToString());
        Vector3 cutter = GameObject.Find("cutter").transform.position;
        Assert.Equal(-1.88f, cutter.x, 2);
        Assert.Equal(-2.3f, cutter.y, 2);
        Assert.Equal(1, GameManager.Instance.cutting_count);
        Assert.False(GameObject.Find("1").GetComponent<Animator>().enabled);
        Assert.True(GameObject.Find("intake").GetComponent<BoxCollider>().enabled);
    }
}
