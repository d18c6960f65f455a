/*
 * Bobs the object 0.3 units down and back up, half a second each way, without end.
 */
using UnityEngine;

public class DownArrowEffect : MonoBehaviour
{
    void Start()
    {
        iTween.MoveTo(gameObject, iTween.Hash("y", gameObject.transform.position.y - 0.3f, "time", 0.5f, "easetype", iTween.EaseType.linear,
                      "looptype", iTween.LoopType.pingPong));
    }
}
