// Scene S2, knock down the old house: the wrecking ball swings, the drill breaks the debris, the crane pushes the rubble away.
using UnityEngine;

public static partial class Scenes
{
    static void S2()
    {
        // The S2 script's object; Start begins the crane's drive on the first frame.
        GameObject script = Obj("S2").Add<S2>();
        Shared(script, -7);
        GameObject camera = GameObject.Find("tk2dCamera");
        GameObject crane = Obj("crane", -15, -0.5f);
        Obj("tyreb", -15, -1.5f, 0, crane).Add<tk2dSpriteAnimator>();
        // The handle idles in "werkingBall"; a light swing ends sending the crane back, the heavy one knocks the house down.
        var handle = Obj("handle", -7, 1).Add<Animator>().GetComponent<Animator>();
        // The light swing ends by calling step3a with -7.55, the x the crane reached in Start, so
        // it drives back to the same spot.
        handle.AddEvent("hittingBall1", 1, script, "step3a", -7.55f);
        handle.AddEvent("hittingBall", 1, script, "step3");
        handle.Play("werkingBall");
        Obj("wreakballButton", 2.5f, 1.8f).Button(script, "wreakball", 0, false).Sprite();
        GameObject house = Obj("house", 2, 0).Sprite();
        GameObject scrab = Obj("scrab", 2, -1);
        GameObject destroy = Obj("destroy", 2, 0).Sprite(0);
        // The house pieces, the rubble and the debris pieces share x positions 0.5, 2 and 3.5.
        for (int i = 1; i <= 3; i++)
        {
            Obj("h" + i, i * 1.5f - 1, 0.5f, 0, house).Sprite();
            Obj("scrab" + i, i * 1.5f - 1, -1, 0, scrab).Clipped(1, 1, 0);
            // step5 turns on these BoxColliders one at a time, in child order, indexed by
            // collision_count.
            Obj("piece" + i, i * 1.5f - 1, 0, 0, destroy).Sprite(0).Box(false).Add<S2_collision>();
        }
        Obj("moving", -12, -2.18f).Add<Animator>().Box(false);
        GameObject crane1 = Obj("crane1", -15, -0.5f);
        Obj("t1", -15.5f, -1.5f, 0, crane1);
        Obj("t2", -14.5f, -1.5f, 0, crane1);
        Obj("mask1", -14, 0, 0, crane1);
        Obj("s1", -13, -1, 0, crane1).Clipped(1, 1);
        Obj("s2", -13, -0.5f, 0, crane1).Clipped(1, 1);
        Obj("s3", 4, -1).Clipped(1, 1);
        Obj("s4", 4, -0.5f).Clipped(1, 1);
        Obj("mask2", 8, 0);
        Obj("trash", 3, -1.5f).Clipped(1, 0);
        // Placed with the camera at its start (x -7), they go with it to the house (x -0.5); S2.Update looks for the pointer at z -1.
        Obj("btnfwd", -3.2f, -2.4f, -1, camera).Sprite(0).Add<BoxCollider2D>();
        Obj("btnback", -11.1f, -2.6f, -1, camera).Sprite(0).Add<BoxCollider2D>();
        Obj("arrow", 0, 1).Sprite(0);
        // The script looks these up by name with GameObject.Find, so they must exist and be
        // active.
        foreach (string sound in new[] { "DrillingSound", "destructionSound", "truck_sound" }) Obj(sound).Add<AudioSource>();
    }
}
