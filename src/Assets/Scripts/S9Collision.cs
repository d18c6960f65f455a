/*
 * When cow5 enters this trigger, it sets S9_drag.check, plays the cow sound and hides and stops
 * the arrows. It disables both colliders so the hit counts once, then hands over to
 * S9.afterCollision, which may enable the next target.
 */
using UnityEngine;

public class S9Collision : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.transform.name == "cow5")
        {
            S9_drag.check = true;
            GameObject.Find("CowSound").GetComponent<AudioSource>().Play();
            GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find("arrow1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            iTween.Stop(GameObject.Find("arrow"));
            Destroy(GameObject.Find("arrow").GetComponent<DownArrowEffect>());
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("S9").GetComponent<S9>().afterCollision();
        }

    }
}
