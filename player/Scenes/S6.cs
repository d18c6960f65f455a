// Scene S6, build the shed: 46 pieces come in one by one to be dragged onto their shadows; the hammer strikes after 14 to 25.
using UnityEngine;

public static partial class Scenes
{
    static void S6()
    {
        GameObject script = Obj("S6").Add<S6>();
        Shared(script, -4.8f);
        // Where S6 sends each piece (pos1…pos4) and where the camera is then: the piece and its shadow are on screen.
        const string posOf = "1122334112233111122223333311232233223322223333";
        float[] cameraX = { -4.8f, 0, 4.8f, 0 };
        Obj("pos1", -8, -2.4f);
        Obj("pos2", -3, -2.4f);
        Obj("pos3", 3, -2.4f);
        Obj("pos4", 0, -2.4f);
        for (int i = 1; i <= 46; i++)
        {
            Obj("" + i, -12, -2.4f).Sprite().Tagged("moving");
            Obj(i + "shadow", cameraX[posOf[i - 1] - '1'] + (i % 5 - 2) * 0.9f, -0.8f + i % 4 * 0.8f).Sprite(0);
        }
        Obj("hammer", -10.96f, -2.94f).Box(false);
        Obj("arrow", -4.8f, 2).Sprite(0).Box().Add<S6_collision>();
        Obj("front").Sprite(0);
    }
}
