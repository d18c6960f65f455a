/*
 * Lets the pointer drag the object it is on, and returns the object to where the press began
 * unless the drop is taken elsewhere. This script accepts wall-tagged pieces itself when they come
 * within 0.2 of their shadow, which passes control to S4.dragComplete. While kandi or the hammer
 * is held, a bouncing arrow marks its current target, named from cement_count or hammerCollider.
 * Each mouse callback ends by raising its matching event.
 */
using UnityEngine;
using System;

/// <summary>
/// Unity's OnMouse callbacks need a collider, and RequireComponent makes sure one is present when
/// this component is added.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class S4_drag : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
    Vector2 pos;
    bool pressed;
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    void OnMouseDown()
    {
        pressed = true;
        // pos records the start point that OnMouseUp snaps back to.
        pos = new Vector2(gameObject.transform.position.x, gameObject.transform.position.y);
		// The offset keeps the grab point under the pointer, so the object does not jump to the
		// cursor.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// Pausing the object's tweens stops a running effect from moving it during the drag, and
		// release resumes them.
		iTween.Pause(gameObject);
		GameObject.Find("btndownsound").GetComponent<AudioSource>().Play();

        if (gameObject.transform.tag == "wall")
        {
            GameObject.Find(string.Empty + GameManager.Instance.wall_count + "_shadow").GetComponent<tk2dSprite>().color = new Color (1f,1f,1f,0.5f);
            GameObject.Find(string.Empty + GameManager.Instance.wall_count).transform.rotation = Quaternion.Euler(0,0,0);
        }

		if (gameObject.transform.name == "kandi")
		{
			GameObject.Find("arrow").transform.position = new Vector2(GameObject.Find("c" + GameManager.Instance.cement_count).transform.position.x, GameObject.Find("c" + GameManager.Instance.cement_count).transform.position.y + 0.9f);
			GameObject.Find("arrow").AddComponent<DownArrowEffect>();
			GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		}

		if (gameObject.transform.name == "hammer")
		{
			GameObject.Find("arrow").transform.position = new Vector2(GameObject.Find("arr" + GameManager.Instance.hammerCollider).transform.position.x, GameObject.Find("arr" + GameManager.Instance.hammerCollider).transform.position.y);
			GameObject.Find("arrow").AddComponent<DownArrowEffect>();
			GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		}

		if (ActionDownEvent != null) ActionDownEvent();
	}

	void OnMouseDrag()
	{
		if (!pressed) return;
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition  = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = new Vector3 (curPosition.x,curPosition.y,0f);

        if (gameObject.transform.tag == "wall")
        {
            // The four nested tests form an open square of half-width 0.2 around the shadow. For a
            // shadow at (1, -1), a position of (1.15, -0.9) passes.
            if (gameObject.transform.position.x > GameObject.Find(string.Empty + GameManager.Instance.wall_count + "_shadow").transform.position.x - 0.2f)
            {
                if (gameObject.transform.position.y > GameObject.Find(string.Empty + GameManager.Instance.wall_count + "_shadow").transform.position.y - 0.2f)
                {
                    if (gameObject.transform.position.x < GameObject.Find(string.Empty + GameManager.Instance.wall_count + "_shadow").transform.position.x + 0.2f)
                    {
                        if (gameObject.transform.position.y < GameObject.Find(string.Empty + GameManager.Instance.wall_count + "_shadow").transform.position.y + 0.2f)
                        {
                            // Destroy takes effect at the end of the frame, so the rest of this
                            // method still runs and ActionMoveEvent is still raised.
                            Destroy(gameObject.GetComponent<S4_drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            gameObject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
                            GameObject.Find(string.Empty + GameManager.Instance.wall_count + "_shadow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
                            GameObject.Find("S4").GetComponent<S4>().dragComplete();
                        }
                    }

                }
            }
        }

		if (ActionMoveEvent != null) ActionMoveEvent();
	}

	void OnMouseUp()
	{
		if (!pressed) return;
		Cursor.visible = true;
		// Any drop not taken earlier lands back at the press point.
		gameObject.transform.position = pos;
        iTween.Resume(gameObject);
        if (gameObject.transform.tag == "wall")
        {
            GameObject.Find(string.Empty + GameManager.Instance.wall_count + "_shadow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        }

		if (gameObject.transform.name == "kandi")
		{
			iTween.Stop(GameObject.Find("arrow"));
			Destroy(GameObject.Find("arrow").GetComponent<DownArrowEffect>());
			GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		}

		if (gameObject.transform.name == "hammer")
		{
			iTween.Stop(GameObject.Find("arrow"));
			Destroy(GameObject.Find("arrow").GetComponent<DownArrowEffect>());
			GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		}

		if (ActionUpEvent != null) ActionUpEvent();
	}
}
