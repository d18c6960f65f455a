/*
 * When the collider named hammer enters this trigger, it strips the hammer's S6_drag and disables
 * its collider, so this fires once, then hides this sprite and calls hammer_back on S6.
 */
using UnityEngine;

public class S6_collision : MonoBehaviour
{
	void OnTriggerEnter (Collider col)
	{
		if(col.transform.name == "hammer")
		{
			Destroy(GameObject.Find("hammer").GetComponent<S6_drag>());
			GameObject.Find("hammer").GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			GameObject.Find("S6").GetComponent<S6>().hammer_back();
		}
	}
}
