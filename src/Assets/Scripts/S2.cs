/*
 * Drives a scripted scene as a chain of iTween moves, each naming the next private step in its
 * oncomplete callback sent to this object, so the steps run in a fixed order: crane arrival,
 * wrecking-ball hits, clearing the destroyed pieces, then two hold-to-drive crane passes before
 * the next button appears. Progress shared with S2_collision lives in GameManager.Instance as
 * crack_count and collision_count, and the collision script calls step4 back after each piece is
 * finished. Update runs the two hold-to-drive phases, gated by frwdDone and backDone, which step7
 * and step9 clear and Update sets again once crane1 reaches its stopping x.
 */
using System;
using UnityEngine;

public class S2 : MonoBehaviour
{
		/// <summary>
		/// True while a press that began on btnfwd is held; Update moves crane1 forward on each
		/// frame it is set.
		/// </summary>
		private bool frwd;
		private bool back;
		/// <summary>
		/// Starts true so Update ignores btnfwd until step7 clears it; Update sets it again once
		/// crane1 reaches x 2.43.
		/// </summary>
		private bool frwdDone = true;
		/// <summary>
		/// Starts true so Update ignores btnback until step9 clears it; Update sets it again once
		/// crane1 reaches x -3.13.
		/// </summary>
		private bool backDone = true;

		private void Start ()
		{
				// Scene entry: the crane rolls to x -7.55 over five seconds, then iTween sends
				// step1 to this object.
				iTween.MoveTo (GameObject.Find ("crane"), iTween.Hash ("x", -7.55f, "time", 5f, "easetype", iTween.EaseType.linear, "oncomplete", "step1", "oncompletetarget", gameObject)); 
		}

		private void step1 ()
		{
				GameObject.Find ("tyreb").GetComponent<tk2dSpriteAnimator> ().Stop ();
				GameObject.Find ("truck_sound").GetComponent<AudioSource> ().Stop ();
				// Waits half a second, then pans the camera to x -0.5 over two seconds before
				// step2 arms the wrecking-ball button.
				iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", -0.50f, "time", 2f, "delay", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "step2", "oncompletetarget", gameObject)); 
		}

		private void step2 ()
		{
				GameObject.Find ("handle").GetComponent<Animator> ().Play ("werkingBall");
				GameObject.Find ("wreakballButton").GetComponent<tk2dButton> ().enabled = true;
		}

		/// <summary>
		/// Plays a hit animation chosen by GameManager.Instance.crack_count and then increments it:
		/// counts 1 to 3 play hittingBall1, counts 4 to 6 play hittingBall, and any other count
		/// plays nothing but still increments. For example, a count of 3 plays hittingBall1 and
		/// leaves 4, so the next press plays hittingBall. The button's tween is paused and the
		/// button disabled until step3b resumes and re-enables it.
		/// </summary>
		private void wreakball ()
		{
				iTween.Pause (GameObject.Find ("wreakballButton"));
				GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
				if (GameManager.Instance.crack_count == 1 || GameManager.Instance.crack_count == 2 || GameManager.Instance.crack_count == 3) {
					GameObject.Find ("handle").GetComponent<Animator> ().Play ("hittingBall1");
				} else if (GameManager.Instance.crack_count == 4 || GameManager.Instance.crack_count == 5 || GameManager.Instance.crack_count == 6) {
					GameObject.Find ("handle").GetComponent<Animator> ().Play ("hittingBall");
				}
				GameManager.Instance.crack_count++;
				GameObject.Find ("wreakballButton").GetComponent<tk2dButton> ().enabled = false;
		}

		private void playing ()
		{
				// Random.Range with int arguments excludes the upper bound, so this picks P1 to P5
				// and the sound below picks A1 to A13; each of those names must resolve to an
				// object in the scene.
				int sparkleIndex = UnityEngine.Random.Range (1, 6);
				GameObject.Find ("P" + sparkleIndex).GetComponent<ParticleSystem> ().Play ();
				int soundIndex = UnityEngine.Random.Range (1, 14);
				GameObject.Find ("A" + soundIndex).GetComponent<AudioSource> ().Play ();
				GameObject.Find ("task_sound").GetComponent<AudioSource> ().Play ();
		}

		/// <summary>
		/// Public entry that rolls the crane to the given x over one second with the tyre animation
		/// and truck sound running; step3b then stops both and hands control back to the button.
		/// </summary>
		public void step3a (float x)
		{
				playing ();
				GameObject.Find ("tyreb").GetComponent<tk2dSpriteAnimator> ().Play ();
				GameObject.Find ("truck_sound").GetComponent<AudioSource> ().Play ();
				iTween.MoveTo (GameObject.Find ("crane"), iTween.Hash ("x", x, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "step3b", "oncompletetarget", gameObject)); 
		}

		private void step3b ()
		{
				GameObject.Find ("tyreb").GetComponent<tk2dSpriteAnimator> ().Stop ();
				GameObject.Find ("truck_sound").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("wreakballButton").GetComponent<tk2dButton> ().enabled = true;
				// Undoes the pause set in wreakball so the button's tween carries on.
				iTween.Resume (GameObject.Find ("wreakballButton"));
		}

		/// <summary>
		/// Swaps the intact house for the destroyed view: the button goes transparent and its
		/// collider is disabled so it cannot be pressed again, the house and its children are
		/// hidden, destroy becomes fully opaque, and each scrab child gains 0.1 alpha before the
		/// crane leaves to x -15.8 and step4 begins clearing.
		/// </summary>
		public void step3 ()
		{
				GameObject.Find ("destructionSound").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("wreakballButton").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				GameObject.Find ("wreakballButton").GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("house").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				GameObject.Find ("destroy").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);

				for (int i = 0; i < GameObject.Find ("scrab").transform.childCount; i++) {
						GameObject.Find ("scrab").transform.GetChild (i).gameObject.GetComponent<tk2dClippedSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("scrab").transform.GetChild (i).gameObject.GetComponent<tk2dClippedSprite> ().color.a + 0.1f);
				}

				for (int i = 0; i < GameObject.Find ("house").transform.childCount; i++) {
						GameObject.Find ("house").transform.GetChild (i).gameObject.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				}

				iTween.MoveTo (GameObject.Find ("crane"), iTween.Hash ("x", -15.8f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "step4", "oncompletetarget", gameObject)); 
		}

		/// <summary>
		/// Runs once after step3 and again from S2_collision after each piece is cleared; every
		/// call adds 0.2 alpha to each scrab child and takes 0.2 from destroy, so destroy goes 1,
		/// 0.8, 0.6 over successive calls, then slides moving to (-3.87, -2.18) before step5.
		/// </summary>
		public void step4 ()
		{
				playing ();
				for (int i = 0; i < GameObject.Find ("scrab").transform.childCount; i++) {
						GameObject.Find ("scrab").transform.GetChild (i).gameObject.GetComponent<tk2dClippedSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("scrab").transform.GetChild (i).gameObject.GetComponent<tk2dClippedSprite> ().color.a + 0.2f);
				}
				GameObject.Find ("destroy").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("destroy").GetComponent<tk2dSprite> ().color.a - 0.2f);
				iTween.MoveTo (GameObject.Find ("moving"), iTween.Hash ("x", -3.87f, "y", -2.18f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "step5", "oncompletetarget", gameObject)); 
		}

		private void step5 ()
		{
				// collision_count doubles as the index of the next destroy child: while it is
				// below the child count, only that child's collider is enabled and moving becomes
				// draggable. With three children, counts 0, 1 and 2 arm children 0, 1 and 2, and a
				// count of 3 sends moving away to step6.
				if (GameObject.Find ("destroy").transform.childCount > GameManager.Instance.collision_count) {

						GameObject.Find ("moving").GetComponent<BoxCollider> ().enabled = true;
						// S2_collision destroys both of these components when moving enters the
						// armed child, so each visit adds them again.
						GameObject.Find ("moving").AddComponent<S2_drag> ();
						GameObject.Find ("moving").AddComponent<ScaleBtnEffect> ();
						GameObject.Find ("destroy").transform.GetChild (GameManager.Instance.collision_count).gameObject.GetComponent<BoxCollider> ().enabled = true;
						
				} else {
						iTween.MoveTo (GameObject.Find ("moving"), iTween.Hash ("x", -15.8f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "step6", "oncompletetarget", gameObject)); 

				}
		}

		private void step6 ()
		{
				// Hides every destroy child before crane1 drives in for the hold-to-drive phase.
				for (int i = 0; i < GameObject.Find ("destroy").transform.childCount; i++) {
						GameObject.Find ("destroy").transform.GetChild (i).gameObject.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				}
				iTween.MoveTo (GameObject.Find ("crane1"), iTween.Hash ("x", -6.53f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "step7", "oncompletetarget", gameObject)); 
		}

		private void step7 ()
		{
				GameObject.Find ("btnfwd").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
				GameObject.Find ("btnfwd").GetComponent<BoxCollider2D> ().enabled = true;
				// Lets Update react to presses on btnfwd.
				frwdDone = false;	
		}

		private void craneForward ()
		{
				iTween.MoveTo (GameObject.Find ("crane1"), iTween.Hash ("x", 13.59f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "step7a", "oncompletetarget", gameObject)); 
		}

		private void step7a ()
		{

		}

		private void craneUp ()
		{
				iTween.Pause (GameObject.Find ("crane1"));	
		}

		private void step8a ()
		{
				playing ();
				// Detaches mask1 so it stays in place while crane1 moves on.
				GameObject.Find ("mask1").transform.parent = null;
				iTween.MoveTo (GameObject.Find ("crane1"), iTween.Hash ("x", 13.59f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "step8", "oncompletetarget", gameObject)); 
		}

		private void step8 ()
		{
				GameObject.Find ("btnfwd").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				GameObject.Find ("btnfwd").GetComponent<BoxCollider2D> ().enabled = false;
				// s1 and s2 are detached so they stay put while crane1 is flipped and
				// repositioned.
				GameObject.Find ("s1").transform.parent = null;
				GameObject.Find ("s2").transform.parent = null;
				// Turns crane1 180 degrees around y to face the other way; the trash clip height
				// is then reset to zero so the back phase in Update fills it again from empty.
				GameObject.Find ("crane1").transform.rotation = Quaternion.Euler (0f, 180f, 0f);
				GameObject.Find ("trash").GetComponent<tk2dClippedSprite> ().ClipRect = new Rect (0f, 0f, 1f, 0f);
				GameObject.Find ("crane1").transform.position = new Vector3 (GameObject.Find ("crane1").transform.position.x, -1.38f, -2f);
				iTween.MoveTo (GameObject.Find ("crane1"), iTween.Hash ("x", 6.67f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "step9", "oncompletetarget", gameObject)); 
		}

		private void step9 ()
		{
				backDone = false;
				// mask2 rides along with crane1 during the back phase until step10 detaches it.
				GameObject.Find ("mask2").transform.parent = GameObject.Find ("crane1").transform;
				GameObject.Find ("btnback").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
				GameObject.Find ("btnback").GetComponent<BoxCollider2D> ().enabled = true;
		}

		private void step10 ()
		{
				playing ();
				GameObject.Find ("mask2").transform.parent = null;
				GameObject.Find ("btnback").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
				GameObject.Find ("btnback").GetComponent<BoxCollider2D> ().enabled = false;
				iTween.MoveTo (GameObject.Find ("crane1"), iTween.Hash ("x", -13.59f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "calling_next", "oncompletetarget", gameObject)); 
		}

		private void calling_next ()
		{
				GameObject.Find ("truck_sound").GetComponent<AudioSource> ().Stop ();
				// Bounces the next button into view at (3.3, -2.37).
				iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 3.3f, "y", -2.37f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", string.Empty, "oncompletetarget", gameObject)); 
		}

		private void next ()
		{
				// Records level2 as done in PlayerPrefs before loading scene S1.
				PlayerPrefs.SetInt ("level2", 1);
				Application.LoadLevel ("S1");
		}

		private void Update ()
		{
				// Forces landscape-left on every frame.
				Screen.orientation = ScreenOrientation.LandscapeLeft;
				if (!frwdDone) {
						if (Input.GetMouseButtonDown (0)) {
								Vector3 wp = Camera.main.ScreenToWorldPoint (Input.mousePosition);
								// The world point gets a fixed z of -1 instead of the camera's
								// depth, because Bounds.Contains also tests z against the
								// collider's bounds.
								wp.z = -1f;
								if (GameObject.Find ("btnfwd").GetComponent<BoxCollider2D> ().bounds.Contains (wp)) {
										frwd = true;
										
										if (!GameObject.Find ("truck_sound").GetComponent<AudioSource> ().isPlaying) {
												GameObject.Find ("truck_sound").GetComponent<AudioSource> ().Play ();
										}
										Debug.Log ("down");
								}
						} else if (Input.GetMouseButtonUp (0)) {
								// Any release stops driving, even one whose press began off the
								// button.
								frwd = false;
								GameObject.Find ("truck_sound").GetComponent<AudioSource> ().Stop ();	
						}
				}
				if (frwd) {
						// Holding drives crane1 right at 1.5 units per second. From step6's x of
						// -6.53 to 2.43 is 8.96 units, about six seconds of holding, during which
						// the s1 and s2 clips shift by about 0.6 and the trash clip grows by the
						// same amount. The wheels t1 and t2 turn one degree per frame, which is
						// not scaled by time.
						if (GameObject.Find ("crane1").transform.position.x < 2.43f) {
								GameObject.Find ("s1").GetComponent<tk2dClippedSprite> ().ClipRect = new Rect (GameObject.Find ("s1").GetComponent<tk2dClippedSprite> ().ClipRect.x + 0.1f * Time.deltaTime, 0, 1, 1);
								GameObject.Find ("s2").GetComponent<tk2dClippedSprite> ().ClipRect = new Rect (GameObject.Find ("s2").GetComponent<tk2dClippedSprite> ().ClipRect.x + 0.1f * Time.deltaTime, 0, 1, 1);
								GameObject.Find ("trash").GetComponent<tk2dClippedSprite> ().ClipRect = new Rect (0, 0, 1, GameObject.Find ("trash").GetComponent<tk2dClippedSprite> ().ClipRect.height + 0.1f * Time.deltaTime);
								GameObject.Find ("crane1").transform.position = new Vector3 (GameObject.Find ("crane1").transform.position.x + 1.5f * Time.deltaTime, GameObject.Find ("crane1").transform.position.y, GameObject.Find ("crane1").transform.position.z);
								GameObject.Find ("t1").transform.localRotation = Quaternion.Euler (new Vector3 (0, 0, GameObject.Find ("t1").transform.localRotation.eulerAngles.z - 1));
								GameObject.Find ("t2").transform.localRotation = Quaternion.Euler (new Vector3 (0, 0, GameObject.Find ("t2").transform.localRotation.eulerAngles.z - 1));
								
						} else {
								// Both flags are cleared before step8a so no further input is read
								// and step8a runs only once.
								frwdDone = true;
								frwd = false;
								step8a ();
						}	
				}	


				if (!backDone) {
						if (Input.GetMouseButtonDown (0)) {
								Vector3 wp = Camera.main.ScreenToWorldPoint (Input.mousePosition);
								wp.z = -1f;
								if (GameObject.Find ("btnback").GetComponent<BoxCollider2D> ().bounds.Contains (wp)) {
										back = true;
										
										if (!GameObject.Find ("truck_sound").GetComponent<AudioSource> ().isPlaying) {
												GameObject.Find ("truck_sound").GetComponent<AudioSource> ().Play ();
										}
										Debug.Log ("down");
								}
						} else if (Input.GetMouseButtonUp (0)) {
								GameObject.Find ("truck_sound").GetComponent<AudioSource> ().Stop ();	
								back = false;
						}
				}
				if (back) {
						// Mirrors the forward phase: crane1 moves left from step8's x of 6.67 to
						// -3.13, which is 9.8 units or about 6.5 seconds of holding, while the s3
						// and s4 clips narrow by 0.1 per second and trash keeps filling.
						if (GameObject.Find ("crane1").transform.position.x > -3.13f) {
								GameObject.Find ("s3").GetComponent<tk2dClippedSprite> ().ClipRect = new Rect (0, 0, GameObject.Find ("s3").GetComponent<tk2dClippedSprite> ().ClipRect.width - 0.1f * Time.deltaTime, 1);
								GameObject.Find ("s4").GetComponent<tk2dClippedSprite> ().ClipRect = new Rect (0, 0, GameObject.Find ("s4").GetComponent<tk2dClippedSprite> ().ClipRect.width - 0.1f * Time.deltaTime, 1);
								GameObject.Find ("trash").GetComponent<tk2dClippedSprite> ().ClipRect = new Rect (0, 0, 1, GameObject.Find ("trash").GetComponent<tk2dClippedSprite> ().ClipRect.height + 0.1f * Time.deltaTime);
								GameObject.Find ("crane1").transform.position = new Vector3 (GameObject.Find ("crane1").transform.position.x - 1.5f * Time.deltaTime, GameObject.Find ("crane1").transform.position.y, GameObject.Find ("crane1").transform.position.z);
								GameObject.Find ("t1").transform.localRotation = Quaternion.Euler (new Vector3 (0, 0, GameObject.Find ("t1").transform.localRotation.eulerAngles.z - 1));
								GameObject.Find ("t2").transform.localRotation = Quaternion.Euler (new Vector3 (0, 0, GameObject.Find ("t2").transform.localRotation.eulerAngles.z - 1));
								
						} else {
								backDone = true;
								back = false;
								step10 ();
						}	
				}

		}
}
