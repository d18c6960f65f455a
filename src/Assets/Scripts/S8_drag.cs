/*
 * Drags an object with the mouse. While it is the spray, the main camera follows it, and on
 * release it snaps to the tk2dCamera object's x and y.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class S8_drag : MonoBehaviour
{
    Vector3 screenPoint;
    Vector3 offset;
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;



    void OnMouseDown()
    {
        // The offset keeps the grab point under the cursor during the drag.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
        // The camera eases toward the spray's x clamped to -4.8..4.8, e.g. a spray at x 7 targets
        // 4.8; the Time.deltaTime factor makes it follow gradually.
        if (gameObject.transform.name == "spray")
            Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(Mathf.Clamp(gameObject.transform.position.x, -4.8f, 4.8f), 0, -10), Time.deltaTime);
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

    void OnMouseUp()
    {
        Cursor.visible = true;
        gameObject.transform.position = new Vector2(GameObject.Find("tk2dCamera").transform.position.x, GameObject.Find("tk2dCamera").transform.position.y);
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }

}
