// Scene S3, prepare the ground: the crane clears the ground, the tanker brings water, the mixer pours concrete.
using UnityEngine;

public static partial class Scenes
{
    static void S3()
    {
        GameObject script = Obj("S3").Add<S3>();
        Shared(script);
        // Shared must run first, because it creates the tk2dCamera object that Find looks up here
        // by name.
        GameObject camera = GameObject.Find("tk2dCamera");
        GameObject crane = Obj("crane1", -15, -0.5f);
        Obj("t1", -15.5f, -1.5f, 0, crane);
        Obj("t2", -14.5f, -1.5f, 0, crane);
        // Parented to the camera, so these two buttons move with it. Setting the parent keeps
        // their world spot, 3.8 to either side of the camera's start and 2.4 below it.
        Obj("btnfwd", 3.8f, -2.4f, 0, camera).Sprite().Add<BoxCollider2D>();
        Obj("btnback", -3.8f, -2.4f, 0, camera).Sprite().Add<BoxCollider2D>();
        Obj("DepthMask1", -14, 0);
        Obj("DepthMask2", 8, 0);
        // The clip rects start empty. Trash is zero high and the two layers are zero wide, so none
        // of them shows at first.
        Obj("trash", 3, -1.5f).Clipped(1, 0);
        Obj("waterLayer", 0, -1).Clipped(0, 1);
        Obj("concretLayer", 0, -1.2f).Clipped(0, 1);
        GameObject tanker = Obj("waterTanker", -12, -1.5f);
        // Here t3–t5 sit at x -11.5, -11 and -10.5 under the tanker, and below, t6–t9 run from -12
        // to -10.5 under the truck.
        for (int i = 3; i <= 5; i++) Obj("t" + i, -13 + i * 0.5f, -2.2f, 0, tanker);
        GameObject truck = Obj("truck", -13, -1.5f);
        for (int i = 6; i <= 9; i++) Obj("t" + i, -15 + i * 0.5f, -2.2f, 0, truck);
        // The button starts disabled, so a click sends no tap message.
        Obj("btn", -1, 0.5f).Button(script, "tap", 0, false);
        Obj("arrow", -1, 1.4f).Sprite(0);
        foreach (string particles in new[] { "water", "concret", "Dust" }) Obj(particles).Add<ParticleSystem>();
        Obj("truck_sound").Add<AudioSource>();
        Obj("water_dropping").Add<AudioSource>();
    }
}
