/*
 * Trigger handler for the S7 scene with two independent checks. One reacts to the blade entering
 * the trigger named c plus the current cutting_count. The other reacts to any collider tagged log,
 * whichever object carries this component.
 */
using UnityEngine;

public class S7_collision : MonoBehaviour
{
	void Start ()
	{
	}
	
	void Update ()
	{
	}
	
	void OnTriggerEnter (Collider col)
	{
		// Only the trigger for the current count reacts, and it disables its own collider, so it
		// fires once. The cutter loses dragging and scaling before S7.cuttingMove takes over.
		if(col.transform.name == "blade" && gameObject.name == "c" + GameManager.Instance.cutting_count)
		{
			Destroy(GameObject.Find("cutter").GetComponent<S7_drag>());
			Destroy(GameObject.Find("cutter").GetComponent<BoxCollider>());
			S7_drag.Stop = true;
			iTween.Stop(GameObject.Find("cutter"));
			Destroy(GameObject.Find("cutter").GetComponent<ScaleBtnEffect>());
			GameObject.Find("arrow2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			GameObject.Find("cutter").transform.localScale = new Vector2(1,1);
			gameObject.GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("anim").GetComponent<Animator>().enabled = false;
			if(GameManager.Instance.cutting_count == 1 || GameManager.Instance.cutting_count == 3 || GameManager.Instance.cutting_count == 5 || GameManager.Instance.cutting_count == 7)
			{
				col.GetComponent<tk2dSprite>().SortingOrder = 6;
			}
			if(GameManager.Instance.cutting_count == 2 || GameManager.Instance.cutting_count == 4 || GameManager.Instance.cutting_count == 6 || GameManager.Instance.cutting_count == 8)
			{
				col.GetComponent<tk2dSprite>().SortingOrder = 4;
			}
			GameObject.Find("S7").GetComponent<S7>().cuttingMove();
		}
		if(col.transform.tag == "log")
		{
			Destroy(col.GetComponent<S7_drag>());
			iTween.Stop(col.gameObject);
			col.gameObject.transform.localScale = new Vector2(1,1);
			GameObject.Find("arrow1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			// The log is fixed at a set point with z 0, and S7.woodmachine starts the machine run.
			col.transform.position = new Vector2(0.149f, -1.087f);
			col.GetComponent<tk2dSprite>().SortingOrder = 6;
			GameObject.Find("S7").GetComponent<S7>().woodmachine();
		}
	}
}
