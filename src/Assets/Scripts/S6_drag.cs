/*
 * Lets an object be dragged with the mouse. For objects tagged moving, it snaps the object into
 * place once it comes within 0.2 units of the shadow for the current
 * GameManager.Instance.shed_counter, then hands control to S6.dragComplete. Released anywhere
 * else, the object returns to where the press began and its paused iTween tweens resume. The three
 * events let other components react to press, drag and release.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class S6_drag : MonoBehaviour
{
	public event System.Action ActionDownEvent;
	public event System.Action ActionUpEvent;
	public event System.Action ActionMoveEvent;
	/// <summary>
	/// screenPoint is never assigned in this class, so the depth passed to ScreenToWorldPoint is
	/// always 0.
	/// </summary>
	private Vector3 screenPoint;
	private Vector3 offset;
	private Vector2 pos;
	
	void OnMouseDown() {
        pos = new Vector2(gameObject.transform.position.x, gameObject.transform.position.y);
		// offset keeps the grab point, so the object does not jump to the cursor. Pausing its
		// tweens stops them from fighting the drag while it is held.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		iTween.Pause(gameObject);
		GameObject.Find("btndownsound").GetComponent<AudioSource>().Play();
		if(gameObject.transform.name == "hammer")
		{
			GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		}
		if(gameObject.transform.tag == "moving")
		{
			GameObject.Find(GameManager.Instance.shed_counter + "shadow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0.5f);
		}
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}

	void OnMouseDrag() {
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
		if(gameObject.transform.tag == "moving")
		{
			// A strict 0.2-unit box around the shadow on both axes, checked on every drag frame.
			if(gameObject.transform.position.x > GameObject.Find(GameManager.Instance.shed_counter + "shadow").transform.position.x - 0.2f && gameObject.transform.position.y > GameObject.Find(GameManager.Instance.shed_counter + "shadow").transform.position.y - 0.2f && gameObject.transform.position.x < GameObject.Find(GameManager.Instance.shed_counter + "shadow").transform.position.x + 0.2f && gameObject.transform.position.y < GameObject.Find(GameManager.Instance.shed_counter + "shadow").transform.position.y + 0.2f)
			{
				// Destroy takes effect at the end of the frame, so the rest of this method still
				// runs, including ActionMoveEvent. Because this component is gone, OnMouseUp never
				// returns the piece to pos. The shadow is recolored before dragComplete increments
				// the counter, so it is still the matching one.
				Destroy(gameObject.GetComponent<S6_drag>());
				Destroy(gameObject.GetComponent<BoxCollider>());
				iTween.Stop(gameObject);
				gameObject.transform.localScale = new Vector3(1,1,1);
				gameObject.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
				GameObject.Find(GameManager.Instance.shed_counter + "shadow").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
				GameObject.Find("S6").GetComponent<S6>().dragComplete();
			}
		}
		
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}

	void OnMouseUp() {
		Cursor.visible = true;
		// pos is a Vector2, so the object comes back with z set to 0.
		gameObject.transform.position = pos;
		iTween.Resume(gameObject);
		if(gameObject.transform.tag == "moving")
		{
			GameObject.Find(GameManager.Instance.shed_counter + "shadow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		}
		if(gameObject.transform.name == "hammer")
		{
			GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		}
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
}
