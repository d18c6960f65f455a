// Scene S9, bring the cows in: the cow walks in, is dragged to each of four stalls, then home, rate us and replay come in.
using UnityEngine;

public static partial class Scenes
{
    static void S9()
    {
        GameObject script = Obj("S9");
        S9 s9 = script.AddComponent<S9>();
        Shared(script, 2);
        foreach (string part in new[] { "w1", "d1", "shutter", "roof", "piller", "stand", "barrier" }) Obj(part, 3, 1.5f).Sprite();
        GameObject[] cows = new GameObject[5];
        for (int i = 1; i <= 4; i++)
        {
            Obj("c" + i, 0.3f + 1.2f * i, -1).Box(i == 1).Add<S9Collision>();
            cows[i - 1] = Obj("cow" + i, 0.3f + 1.2f * i, -1).Add<Animator>();
            cows[i - 1].SetActive(false);
        }
        cows[4] = Obj("cow5", -3.22f, -2.38f).Add<Animator>().Box(false);
        s9.cow1 = cows[0];
        s9.cow2 = cows[1];
        s9.cow3 = cows[2];
        s9.cow4 = cows[3];
        s9.cow5 = cows[4];
        Obj("arrow", 1.5f, -0.1f).Sprite(0);
        Obj("arrow1", -0.08f, -1.4f).Sprite(0);
        Obj("CowSound").Add<AudioSource>();
        foreach (string button in new[] { "home", "rateus", "replay" }) Obj(button, -3.9f, 5).Button(script, button);
    }
}
