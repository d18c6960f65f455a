/*
 * Swings the object's z angle to 10 and back, half a second each way, forever.
 */
using UnityEngine;

public class ButtonEffect : MonoBehaviour
{
    void Start()
    {
        iTween.RotateTo(gameObject, iTween.Hash("z", 10f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }
}
