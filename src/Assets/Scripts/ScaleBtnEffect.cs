using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour
{
    void Start()
    {
        // Absolute: pulses between the current scale and 1.1 every 0.5 s, whatever the starting
        // scale.
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }
}
