/*
 * Marks a drop point for the dragged moving object. On entry it ends the drag, snaps the object
 * into place and starts its animation and the drilling sound. While the object stays, this sprite
 * fades in; at full alpha the shared collision_count advances and S2.step4 moves play on to the
 * next point.
 */
using UnityEngine;

public class S2_collision : MonoBehaviour
{
		private void Start ()
		{
				
		}

		private void Update ()
		{
				
		}

		void OnTriggerEnter (Collider col)
		{
				if (col.gameObject.transform.name == "moving") {
						Destroy (col.GetComponent<S2_drag> ());
						GameObject.Find ("DrillingSound").GetComponent<AudioSource> ().Play ();
						iTween.Stop (GameObject.Find ("arrow"));
						iTween.Stop (GameObject.Find ("moving"));
						GameObject.Find ("arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
						Destroy (GameObject.Find ("arrow").GetComponent<DownArrowEffect> ());
						GameObject.Find ("moving").transform.localScale = new Vector2 (1f, 1f);
						Destroy (GameObject.Find ("moving").GetComponent<ScaleBtnEffect> ());
						col.transform.position = gameObject.transform.position;
						col.GetComponent<Animator> ().enabled = true;
				}
		}

		void OnTriggerStay (Collider col)
		{
				if (col.gameObject.transform.name == "moving") {
						// Alpha rises 0.01 per stay call, so about 100 calls from transparent;
						// disabling this collider at full alpha ends the calls, so the count
						// increments once.
						if (gameObject.GetComponent<tk2dSprite> ().color.a < 1f) {
								gameObject.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, gameObject.GetComponent<tk2dSprite> ().color.a + 0.01f);
						} else {
								col.GetComponent<Animator> ().enabled = false;
								gameObject.GetComponent<BoxCollider> ().enabled = false;
								GameObject.Find ("DrillingSound").GetComponent<AudioSource> ().Stop ();
								GameManager.Instance.collision_count++;
								GameObject.Find ("S2").GetComponent<S2> ().step4 ();
						}
				}
		}
}
