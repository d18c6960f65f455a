// Scene S5, paint the house: walls or windows, one of three colours, then the spray's tip over them until they are painted.
using UnityEngine;

public static partial class Scenes
{
    static void S5()
    {
        GameObject script = Obj("S5").Add<S5>();
        Shared(script);
        S5 s5 = script.GetComponent<S5>();
        s5.walls = Obj("walls", -2.5f, 1.5f);
        s5.windows = Obj("windows", -2.5f, 1.5f);
        for (int i = 1; i <= 3; i++)
        {
            Obj("wall" + i, -4.5f + i, 1.5f, 0, s5.walls).Button(script, "wall_selection", i);
            Obj("window" + i, -4.5f + i, 1.5f, 0, s5.windows).Button(script, "window_selection", i);
        }
        s5.walls.SetActive(false);
        s5.windows.SetActive(false);
        Obj("btn1", 4, 1.5f).Button(script, "btn_selection", 1);
        Obj("btn2", 4, 0).Button(script, "btn_selection", 2);
        Obj("Grid", -2.5f, 1.5f).Sprite(0);
        // The walls and the windows lie behind the spray (z 1), apart, so that the tip meets only the one dragged onto.
        Obj("w2", 1.5f, -0.8f, 1).Sprite(0).Box(false, 2, 2).Add<S5_collision>();
        Obj("d2", 1.5f, 1.5f, 1).Sprite(0).Box(false, 2, 1.6f).Add<S5_collision>();
        GameObject spray = Obj("spray", -1.2f, -3.5f).Sprite().Box(false);
        Obj("tip", -0.9f, -2.9f, 0, spray).Box(true, 0.4f, 0.4f);
        Obj("sprayParticles").Add<ParticleSystem>();
        Obj("spraySound").Add<AudioSource>();
    }
}
