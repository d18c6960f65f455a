/*
 * Lets the pointer drag the object while held, then snaps it back to where the press began,
 * pausing its tween meanwhile. A press also shows the bobbing arrow over the next debris piece;
 * release stops, strips and hides it.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class S2_drag : MonoBehaviour
{
		private Vector3 screenPoint;
		private Vector3 offset;
		private Vector2 pos;
		private bool pressed;

		void OnMouseDown ()
		{
				pressed = true;
				pos = new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y);
				// The world distance from pointer to object, added back while dragging so the grip
				// point stays under the pointer.
				offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
				iTween.Pause (gameObject);
				GameObject.Find ("btndownsound").GetComponent<AudioSource> ().Play ();
				// The collision count picks the piece by child order, so it must stay below the
				// number of children of destroy.
				Transform piece = GameObject.Find ("destroy").transform.GetChild (GameManager.Instance.collision_count);
				GameObject.Find ("arrow").transform.position = new Vector2 (piece.position.x, piece.position.y + 0.9f);
				GameObject.Find ("arrow").AddComponent<DownArrowEffect> ();
				GameObject.Find ("arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		}

		void OnMouseDrag ()
		{
				if (!pressed) return;
				Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
				Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
				gameObject.transform.position = new Vector3 (curPosition.x, curPosition.y, 0f);
		}

		void OnMouseUp ()
		{
				if (!pressed) return;
				Cursor.visible = true;
				gameObject.transform.position = pos;
				iTween.Resume (gameObject);
				iTween.Stop (GameObject.Find ("arrow"));
				Destroy (GameObject.Find ("arrow").GetComponent<DownArrowEffect> ());
				GameObject.Find ("arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		}
}
