/*
 * Turns the object a full turn (-360 degrees on z) each second, endlessly.
 */
using UnityEngine;

public class LoopRotate : MonoBehaviour
{
    void Start()
    {
        iTween.RotateBy(gameObject, iTween.Hash("z", -1f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
    }
}
