// Scene S7, cut the trees and saw the logs: the cutter fells eight trees, the four logs go through the wood machine.
using UnityEngine;

public static partial class Scenes
{
    static void S7()
    {
        GameObject script = Obj("S7").Add<S7>();
        Shared(script, -4);
        // The cutter drops in from above; its blade, at its left and behind it, is what cuts.
        GameObject cutter = Obj("cutter", -1.88f, 4).Sprite();
        Obj("blade", -2.18f, 4, 1, cutter).Sprite().Box(true, 0.4f, 0.4f);
        // Odd trees in the back row, even ones (the logs) in front; the cut starts at posN, right of the trunk, at cN.
        for (int i = 1; i <= 8; i++)
        {
            float x = -6 + 0.5f * i, y = i % 2 == 1 ? 1 : -0.5f;
            GameObject tree = Obj("" + i, x, y).Sprite().Add<Animator>();
            tree.GetComponent<Animator>().enabled = false;
            if (i % 2 == 0) tree.Tagged("log").Box(false, 1, 0.6f);
            Obj("pos" + i, x + 1.5f, y);
            Obj("c" + i, x + 0.5f, y).Add<S7_collision>().Box(i == 1, 0.4f, 1);
        }
        // The wood machine: its intake at the start of the belt, the rollers, belts, sawdust and the plank (phati).
        Obj("intake", 0.149f, -1.087f).Add<S7_collision>().Box(true, 0.6f, 0.6f);
        Obj("anim").Add<Animator>().GetComponent<Animator>().enabled = false;
        foreach (string sound in new[] { "saw", "treefalling", "cuttingmachine" }) Obj(sound).Add<AudioSource>();
        for (int i = 1; i <= 3; i++) Obj("r" + i, 5 + i, 0.5f);
        Obj("belt1", 2, -1.5f).Add<tk2dSpriteAnimator>();
        Obj("belt2", 6.5f, -1.5f).Add<tk2dSpriteAnimator>();
        Obj("trash", 4, -1).Add<ParticleSystem>();
        Obj("phati", 5.6f, -1.087f, -1).Sprite();
        Obj("arrow1", 0.149f, -0.3f).Sprite(0);
        Obj("arrow2").Sprite(0);
    }
}
