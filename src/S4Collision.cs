/*
 * Handles the dragged hammer or kandi entering this object's trigger. It clears the guide arrow,
 * removes the drag and scale effects, and disables its own BoxCollider, so each target reacts
 * once. A hammer is snapped onto this object and handed to its Animator; afterCollision then
 * advances hammerCollider and asks S4.hammer1 for the next target. A kandi hit reveals the sprite
 * named c plus cement_count and returns control to S4.kandiPosition.
 */
using UnityEngine;

public class S4Collision : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name == "hammer")
        {
            iTween.Stop(GameObject.Find("arrow"));
            Destroy(GameObject.Find("arrow").GetComponent<DownArrowEffect>());
            GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            Destroy(col.GetComponent<S4_drag>());
            iTween.Stop(col.gameObject);
            // The scale is reset because the removed ScaleBtnEffect may have left it changed, and
            // snapping to this object's position makes the hammer animation play at the target.
            col.transform.localScale = new Vector2(1f, 1f);
            Destroy(col.GetComponent<ScaleBtnEffect>());
            col.transform.position = new Vector2(gameObject.transform.position.x, gameObject.transform.position.y);
            col.GetComponent<Animator>().enabled = true;
            gameObject.GetComponent<BoxCollider>().enabled = false;
        }

        if (col.gameObject.name == "kandi")
        {
            iTween.Stop(GameObject.Find("arrow"));
            Destroy(GameObject.Find("arrow").GetComponent<DownArrowEffect>());
            GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
            Destroy(col.GetComponent<S4_drag>());
            iTween.Stop(col.gameObject);
            col.transform.localScale = new Vector2(1f, 1f);
            Destroy(col.GetComponent<ScaleBtnEffect>());
            GameObject.Find("c" + GameManager.Instance.cement_count).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("S4").GetComponent<S4>().kandiPosition();
        }
    }

    public void afterCollision()
    {
        GameObject.Find("hammer").GetComponent<Animator>().enabled = false;
        GameObject.Find("hammer").GetComponent<Animator>().Rebind();
        GameManager.Instance.hammerCollider++;
        GameObject.Find("S4").GetComponent<S4>().hammer1();
    }

    public void soundHammer()
    {
        GameObject.Find("hammerSound").GetComponent<AudioSource>().Play();
    }
 
}
