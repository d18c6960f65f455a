// Scene S8, paint the shed: choose a part and a colour, then hold the spray over the part until it is painted.
using UnityEngine;

public static partial class Scenes
{
    static void S8()
    {
        GameObject script = Obj("S8").Add<S8>();
        // The camera starts where S8 brings it back after each part, so the spray's place (-6.32, -2.83) is on screen.
        Shared(script, -4.8f);
        for (int i = 1; i <= 5; i++) Obj("item" + i, -9, 3.6f - i).Button(script, "item_selection", i);
        for (int i = 1; i <= 3; i++) Obj("g" + i, -7.8f, 3.6f - i).Button(script, "grid_selection", i, false).Add<Animator>().GetComponent<Animator>().enabled = false;
        // The shed, within reach of the pointer from the camera's start; a part's collider is enabled when it is chosen.
        string[] parts = { "stand", "shutter", "roof", "barrier", "piller" };
        float[] x = { -2, -2, -2, 0, -3.8f }, y = { -1.8f, 0.3f, 2.2f, -1.8f, 0.3f };
        for (int i = 0; i < 5; i++)
        {
            Obj(parts[i], x[i], y[i]).Sprite(0).Box(false, 1.6f, 1.6f).Add<S8_collision>();
            Obj(parts[i] + "_a", x[i], y[i]).Sprite();
        }
        // The spray waits below the screen; its tip, up and right of the press point, is what paints.
        GameObject spray = Obj("spray", -6.32f, -4.9f).Sprite().Box(false);
        Obj("tip", -5.82f, -4.4f, 0, spray).Box(true, 0.4f, 0.4f);
        Obj("sprayParticles").Add<ParticleSystem>();
        Obj("spraySound").Add<AudioSource>();
    }
}
