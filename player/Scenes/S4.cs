// Scene S4, build the walls: the trowel spreads cement on each spot, each wall piece goes onto its shadow, the hammer strikes five spots.
using UnityEngine;

public static partial class Scenes
{
    // The camera's side (Left x -2, Centre 0, Right 2) at each cement step 1–27 and at each wall piece 1–29.
    const string cementSides = "LLRRLLRRLLRRCCCCCCLRLRLRLRC", wallSides = "LLRRLLRRLLRRCCLRLRLRLRCCCCCCC";

    static void S4()
    {
        GameObject script = Obj("S4").Add<S4>();
        Shared(script, -2);
        Obj("bowl", -8, -2.04f);
        Obj("kandi", -8, -1.5f).Button(script, "tap", 0, false);
        Animator trowel = Obj("anim").AddComponent<Animator>();
        trowel.AddEvent("kandi", 1, script, "tapDone");
        trowel.enabled = false;
        for (int i = 1; i <= cementSides.Length; i++)
        {
            float x = 2 * ("LCR".IndexOf(cementSides[i - 1]) - 1) + (i % 3 - 1) * 1.5f;
            Obj("collider" + i, x, 0).Box(false).Add<S4Collision>();
            Obj("c" + i, x, 0).Sprite(0);
        }
        for (int i = 1; i <= wallSides.Length; i++)
        {
            Obj(i + "_shadow", 2 * ("LCR".IndexOf(wallSides[i - 1]) - 1) + (i % 3 - 1) * 1.5f, 1).Sprite(0);
            // Below the screen until S4.pos() brings it in; a wall is wide: at x -6 with the camera at 0 its right end shows.
            Obj("" + i, 0, -5).Sprite().Tagged("wall").Box(true, 3, 1.5f);
        }
        for (int i = 1; i <= 5; i++)
        {
            Obj("d" + i, 2 * i - 6, 1.5f).Box(false).Add<S4Collision>();
            Obj("arr" + i, 2 * i - 6, 2.4f);
        }
        Animator blow = Obj("hammer", -7, -2.75f).AddComponent<Animator>();
        blow.AddEvent("hammer", 0.3f, GameObject.Find("d1"), "soundHammer");
        blow.AddEvent("hammer", 0.6f, GameObject.Find("d1"), "afterCollision");
        blow.enabled = false;
        Obj("arrow").Sprite(0);
        Obj("arrow1", 0.5f, -0.6f).Sprite(0);
        Obj("hammerSound").Add<AudioSource>();
    }
}
