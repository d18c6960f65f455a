/*
 * Lets the player drag a sprite with the mouse and puts it back on release. OnMouseDown saves the
 * sprite's sorting order and position, pauses its iTween motion, adds effects for objects tagged
 * "log" or named "cutter", and clears the static Stop flag. OnMouseDrag moves the object only
 * while Stop is false. OnMouseUp restores position and sorting, hides both arrows and resumes the
 * tween. Each phase raises its matching event after its own work.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class S7_drag : MonoBehaviour
{
    /// <summary>
    /// Static, so one flag is shared by every instance; it starts true, so dragging moves nothing
    /// until an OnMouseDown clears it.
    /// </summary>
    public static bool Stop = true;

    private Vector3 screenPoint;
    private Vector3 offset;
    private Vector2 pos;
    private int sorting;


    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    void OnMouseDown()
    {
        sorting = gameObject.GetComponent<tk2dSprite>().SortingOrder;
        pos = new Vector2(gameObject.transform.position.x, gameObject.transform.position.y);

        // screenPoint is never assigned in this class, so the depth passed is z 0; the offset
        // keeps the grab point under the cursor so the sprite does not jump.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        iTween.Pause(gameObject);

        if (this.gameObject.transform.tag == "log")
        {
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 12;
            GameObject.Find("btndownsound").GetComponent<AudioSource>().Play();
            GameObject.Find("arrow1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        }
        if (this.gameObject.transform.name == "cutter")
        {
            GameObject.Find("anim").GetComponent<Animator>().enabled = true;
            // Puts arrow2 0.4 units right of the object named "pos" plus cutting_count, e.g. count
            // 2 finds "pos2".
            GameObject.Find("arrow2").transform.position = new Vector2(GameObject.Find("pos" + GameManager.Instance.cutting_count).transform.position.x + 0.4f, GameObject.Find("pos" + GameManager.Instance.cutting_count).transform.position.y);
            GameObject.Find("arrow2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
            // The isPlaying check keeps repeated presses from restarting the saw sound.
            if(!GameObject.Find("saw").GetComponent<AudioSource>().isPlaying){
                GameObject.Find("saw").GetComponent<AudioSource>().Play();
            }
        }
        Stop = false;


        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }
    void OnMouseDrag()
    {
        if (!Stop)
        {

            Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

            Vector3 curPosition = (Camera.main.ScreenToWorldPoint(curScreenPoint) + offset);

            // z is forced to 0 so the sprite stays on the 2D plane.
            gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0f);
							if (ActionMoveEvent != null)
            {
                ActionMoveEvent();
            }
        }

    }

    void OnMouseUp()
    {
        Cursor.visible = true;
        Stop = true;


        gameObject.transform.position = pos;
        iTween.Resume(gameObject);

        if (this.gameObject.transform.name == "cutter")
        {
            // Overrides the restore just above, so the cutter always goes back to this fixed spot
            // rather than where it was grabbed.
            gameObject.transform.position = new Vector2(-1.88f, -2.3f);
            GameObject.Find("anim").GetComponent<Animator>().enabled = false;
            GameObject.Find("saw").GetComponent<AudioSource>().Stop();
        }
        GameObject.Find("arrow1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        GameObject.Find("arrow2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

        if (this.gameObject.transform.tag == "log")
        {
            gameObject.GetComponent<tk2dSprite>().SortingOrder = sorting;
        }


        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }
}
