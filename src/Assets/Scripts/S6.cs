/*
 * Runs a step-by-step placement sequence driven by the shared GameManager.Instance.shed_counter.
 * For each counter value, calling_objects bounces a piece onto one of the pos1 to pos4 markers;
 * the piece is the object named after the counter, or the hammer for counters 15 to 26 while the
 * hammer flag is false. adding_drag then makes that object draggable with S6_drag. When S6_drag
 * snaps a piece onto its shadow it calls dragComplete, which plays effects, advances the counter,
 * pans the camera and calls calling_objects again until the counter reaches 47. hammer_back sets
 * the hammer flag, so the rerun of calling_objects brings in the numbered piece instead.
 */
using System;
using UnityEngine;

public class S6 : MonoBehaviour {

	// Use this for initialization
	void  Start ()
	{
		// Start only brings in the first piece. Later pieces come from dragComplete and from the
		// oncomplete of hammer_back's tween, both of which run calling_objects again.
		calling_objects();
	}

	/// <summary>
	/// Each group of counter values maps to one marker: 1, 2, 8, 9, 14, 27 and 28 go to pos1, the
	/// next list of 13 values goes to pos2, the following 13 go to pos3, and 7 alone goes to pos4.
	/// The piece is found by name, so counter 3 tweens the GameObject named "3". Only x and y are
	/// tweened, and each tween calls adding_drag on this object when it ends. A value in no list,
	/// such as 0 or 47, moves nothing, so nothing becomes draggable.
	/// </summary>
	void  calling_objects ()
	{
		if (GameManager.Instance.shed_counter == 1 || GameManager.Instance.shed_counter == 2 || GameManager.Instance.shed_counter == 8 || GameManager.Instance.shed_counter == 9 || GameManager.Instance.shed_counter == 14 || GameManager.Instance.shed_counter == 27 || GameManager.Instance.shed_counter == 28) {
			iTween.MoveTo(GameObject.Find(string.Empty + GameManager.Instance.shed_counter), iTween.Hash("x", GameObject.Find("pos1").transform.position.x, "y", GameObject.Find("pos1").transform.position.y, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "adding_drag", "oncompletetarget", gameObject));
		}

		if (GameManager.Instance.shed_counter == 3 || GameManager.Instance.shed_counter == 4 || GameManager.Instance.shed_counter == 10 || GameManager.Instance.shed_counter == 11 || GameManager.Instance.shed_counter == 29 || GameManager.Instance.shed_counter == 31 || GameManager.Instance.shed_counter == 32 || GameManager.Instance.shed_counter == 35 || GameManager.Instance.shed_counter == 36 || GameManager.Instance.shed_counter == 39 || GameManager.Instance.shed_counter == 40 || GameManager.Instance.shed_counter == 41 || GameManager.Instance.shed_counter == 42) {
			iTween.MoveTo(GameObject.Find(string.Empty + GameManager.Instance.shed_counter), iTween.Hash("x", GameObject.Find("pos2").transform.position.x, "y", GameObject.Find("pos2").transform.position.y, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "adding_drag", "oncompletetarget", gameObject));
		}

		if (GameManager.Instance.shed_counter == 5 || GameManager.Instance.shed_counter == 6 || GameManager.Instance.shed_counter == 12 || GameManager.Instance.shed_counter == 13 || GameManager.Instance.shed_counter == 30 || GameManager.Instance.shed_counter == 33 || GameManager.Instance.shed_counter == 34 || GameManager.Instance.shed_counter == 37 || GameManager.Instance.shed_counter == 38 || GameManager.Instance.shed_counter == 43 || GameManager.Instance.shed_counter == 44 || GameManager.Instance.shed_counter == 45 || GameManager.Instance.shed_counter == 46) {
			iTween.MoveTo(GameObject.Find(string.Empty + GameManager.Instance.shed_counter), iTween.Hash("x", GameObject.Find("pos3").transform.position.x, "y", GameObject.Find("pos3").transform.position.y, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "adding_drag", "oncompletetarget", gameObject));
		}

		if (GameManager.Instance.shed_counter == 7) {
			iTween.MoveTo(GameObject.Find(string.Empty + GameManager.Instance.shed_counter), iTween.Hash("x", GameObject.Find("pos4").transform.position.x, "y", GameObject.Find("pos4").transform.position.y, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "adding_drag", "oncompletetarget", gameObject));
		}

		// Counters 15 to 26 use the hammer first. While GameManager.Instance.hammer is false, the
		// hammer goes to pos1 for 15–17, pos2 for 18–21 and pos3 for 22–26. Once the flag is true,
		// the numbered piece goes to the same marker instead. Each branch pairs a counter set with
		// one value of the flag, so at most one branch runs.
		if (GameManager.Instance.shed_counter == 15 && !GameManager.Instance.hammer || (GameManager.Instance.shed_counter == 16 && !GameManager.Instance.hammer || GameManager.Instance.shed_counter == 17 && !GameManager.Instance.hammer)) {
			iTween.MoveTo(GameObject.Find("hammer"), iTween.Hash("x", GameObject.Find("pos1").transform.position.x, "y", GameObject.Find("pos1").transform.position.y, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "adding_drag", "oncompletetarget", gameObject));
		} else if (GameManager.Instance.shed_counter == 15 && GameManager.Instance.hammer || (GameManager.Instance.shed_counter == 16 && GameManager.Instance.hammer || GameManager.Instance.shed_counter == 17 && GameManager.Instance.hammer)) {
			iTween.MoveTo(GameObject.Find(string.Empty + GameManager.Instance.shed_counter), iTween.Hash("x", GameObject.Find("pos1").transform.position.x, "y", GameObject.Find("pos1").transform.position.y, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "adding_drag", "oncompletetarget", gameObject));
		} else if (GameManager.Instance.shed_counter == 19 && GameManager.Instance.hammer || (GameManager.Instance.shed_counter == 18 && GameManager.Instance.hammer || (GameManager.Instance.shed_counter == 20 && GameManager.Instance.hammer || GameManager.Instance.shed_counter == 21 && GameManager.Instance.hammer))) {
			iTween.MoveTo(GameObject.Find(string.Empty + GameManager.Instance.shed_counter), iTween.Hash("x", GameObject.Find("pos2").transform.position.x, "y", GameObject.Find("pos2").transform.position.y, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "adding_drag", "oncompletetarget", gameObject));
		} else if (GameManager.Instance.shed_counter == 26 && GameManager.Instance.hammer || (GameManager.Instance.shed_counter == 23 && GameManager.Instance.hammer || (GameManager.Instance.shed_counter == 22 && GameManager.Instance.hammer || (GameManager.Instance.shed_counter == 24 && GameManager.Instance.hammer || GameManager.Instance.shed_counter == 25 && GameManager.Instance.hammer)))) {
			iTween.MoveTo(GameObject.Find(string.Empty + GameManager.Instance.shed_counter), iTween.Hash("x", GameObject.Find("pos3").transform.position.x, "y", GameObject.Find("pos3").transform.position.y, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "adding_drag", "oncompletetarget", gameObject));
		} else if (GameManager.Instance.shed_counter == 19 && !GameManager.Instance.hammer || (GameManager.Instance.shed_counter == 20 && !GameManager.Instance.hammer || (GameManager.Instance.shed_counter == 21 && !GameManager.Instance.hammer || GameManager.Instance.shed_counter == 18 && !GameManager.Instance.hammer))) {
			iTween.MoveTo(GameObject.Find("hammer"), iTween.Hash("x", GameObject.Find("pos2").transform.position.x, "y", GameObject.Find("pos2").transform.position.y, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "adding_drag", "oncompletetarget", gameObject));
		} else if (GameManager.Instance.shed_counter == 26 && !GameManager.Instance.hammer || (GameManager.Instance.shed_counter == 22 && !GameManager.Instance.hammer || (GameManager.Instance.shed_counter == 23 && !GameManager.Instance.hammer || (GameManager.Instance.shed_counter == 24 && !GameManager.Instance.hammer || GameManager.Instance.shed_counter == 25 && !GameManager.Instance.hammer)))) {
			iTween.MoveTo(GameObject.Find("hammer"), iTween.Hash("x", GameObject.Find("pos3").transform.position.x, "y", GameObject.Find("pos3").transform.position.y, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "adding_drag", "oncompletetarget", gameObject));
		}
	}

	/// <summary>
	/// Runs as the oncomplete of calling_objects' tweens, so it repeats the counter and hammer test
	/// to tell which object just arrived. For counters 15 to 26 with hammer false, the hammer gets
	/// S6_drag and its BoxCollider is switched on. Otherwise the numbered piece gets S6_drag and
	/// ScaleBtnEffect, and S6_drag's RequireComponent adds a BoxCollider if the piece has none.
	/// </summary>
	void  adding_drag ()
	{
		if (GameManager.Instance.shed_counter == 15 && !GameManager.Instance.hammer || (GameManager.Instance.shed_counter == 16 && !GameManager.Instance.hammer || (GameManager.Instance.shed_counter == 17 && !GameManager.Instance.hammer || (GameManager.Instance.shed_counter == 18 && !GameManager.Instance.hammer || (GameManager.Instance.shed_counter == 19 && !GameManager.Instance.hammer || (GameManager.Instance.shed_counter == 20 && !GameManager.Instance.hammer || (GameManager.Instance.shed_counter == 21 && !GameManager.Instance.hammer || (GameManager.Instance.shed_counter == 22 && !GameManager.Instance.hammer || (GameManager.Instance.shed_counter == 23 && !GameManager.Instance.hammer || (GameManager.Instance.shed_counter == 24 && !GameManager.Instance.hammer || (GameManager.Instance.shed_counter == 25 && !GameManager.Instance.hammer || GameManager.Instance.shed_counter == 26 && !GameManager.Instance.hammer))))))))))) {
			GameObject.Find("hammer").AddComponent<S6_drag>();
			GameObject.Find("hammer").GetComponent<BoxCollider>().enabled = true;
		} else {
			GameObject.Find(string.Empty + GameManager.Instance.shed_counter).AddComponent<S6_drag>();
			GameObject.Find(string.Empty + GameManager.Instance.shed_counter).AddComponent<ScaleBtnEffect>();
		}
	}

	/// <summary>
	/// Random.Range with int arguments excludes the upper bound. It therefore plays one of the
	/// particle systems P1 to P5 and one of the audio sources A1 to A13, plus task_sound every
	/// time.
	/// </summary>
	void  playing ()
	{
		int sparkleIndex = UnityEngine.Random.Range(1, 6);
		GameObject.Find("P" + sparkleIndex).GetComponent<ParticleSystem>().Play();
		int soundIndex = UnityEngine.Random.Range(1, 14);
		GameObject.Find("A" + soundIndex).GetComponent<AudioSource>().Play();
		GameObject.Find("task_sound").GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Called by S6_drag once the piece for the current counter has snapped onto its shadow. The
	/// arrow is placed beside that shadow before the increment, so it marks the piece just placed.
	/// Every check after the increment refers to the next piece.
	/// </summary>
	public void  dragComplete ()
	{
		playing();
		GameObject.Find("arrow").transform.position = new Vector2(GameObject.Find(GameManager.Instance.shed_counter + "shadow").transform.position.x + 0.2f, GameObject.Find(GameManager.Instance.shed_counter + "shadow").transform.position.y + 0.5f);
		GameManager.Instance.shed_counter++;
		// Camera x follows the marker groups of calling_objects: -4.8 for the pos1 group, 0 for
		// pos2 and 4.8 for pos3. Counter 7 pans to 0 here although its piece lands at pos4.
		// Counters 15 to 26 match none of these lists, and for most of them the pan happens in
		// hammer_back.
		if (GameManager.Instance.shed_counter == 1 || GameManager.Instance.shed_counter == 2 || GameManager.Instance.shed_counter == 8 || GameManager.Instance.shed_counter == 9 || GameManager.Instance.shed_counter == 14 || GameManager.Instance.shed_counter == 27 || GameManager.Instance.shed_counter == 28) {
			iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", -4.8f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		}

		if (GameManager.Instance.shed_counter == 3 || GameManager.Instance.shed_counter == 4 || GameManager.Instance.shed_counter == 7 || GameManager.Instance.shed_counter == 10 || GameManager.Instance.shed_counter == 11 || GameManager.Instance.shed_counter == 29 || GameManager.Instance.shed_counter == 31 || GameManager.Instance.shed_counter == 32 || GameManager.Instance.shed_counter == 35 || GameManager.Instance.shed_counter == 36 || GameManager.Instance.shed_counter == 39 || GameManager.Instance.shed_counter == 40 || GameManager.Instance.shed_counter == 41 || GameManager.Instance.shed_counter == 42) {
			iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		}

		if (GameManager.Instance.shed_counter == 5 || GameManager.Instance.shed_counter == 6 || GameManager.Instance.shed_counter == 12 || GameManager.Instance.shed_counter == 13 || GameManager.Instance.shed_counter == 30 || GameManager.Instance.shed_counter == 33 || GameManager.Instance.shed_counter == 34 || GameManager.Instance.shed_counter == 37 || GameManager.Instance.shed_counter == 38 || GameManager.Instance.shed_counter == 43 || GameManager.Instance.shed_counter == 44 || GameManager.Instance.shed_counter == 45 || GameManager.Instance.shed_counter == 46) {
			iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 4.8f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		}

		// Clearing the flag for each new counter from 16 to 26 makes calling_objects bring the
		// hammer in before each of those pieces. 15 is not in this list, so the flag keeps
		// whatever value it had when the counter reaches 15.
		if (GameManager.Instance.shed_counter == 16 || GameManager.Instance.shed_counter == 17 || GameManager.Instance.shed_counter == 18 || GameManager.Instance.shed_counter == 19 || GameManager.Instance.shed_counter == 20 || GameManager.Instance.shed_counter == 21 || GameManager.Instance.shed_counter == 22 || GameManager.Instance.shed_counter == 23 || GameManager.Instance.shed_counter == 24 || GameManager.Instance.shed_counter == 25 || GameManager.Instance.shed_counter == 26) {
			GameManager.Instance.hammer = false;
		}

		if (GameManager.Instance.shed_counter == 39) {
			// When the counter reaches 39, the front sprite is set fully opaque; this class never
			// changes it back.
			GameObject.Find("front").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1);
		}

		// 47 ends the sequence: the next object bounces into view and calling_objects is not
		// called again. For example, placing piece 46 raises the counter to 47 and stops the loop.
		if (GameManager.Instance.shed_counter == 47) {
			iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 8.47f, "y", -2f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		} else {
			calling_objects();
		}
	}

	void  next ()
	{
		// Replaces the current scene with S8 by name, using Application.LoadLevel.
		Application.LoadLevel("S8");
	}

	/// <summary>
	/// Sets the hammer flag and sends the hammer to the fixed point (-10.96, -2.94) without
	/// changing the counter. When that tween ends, calling_objects reruns and, with the flag now
	/// true, drops in the numbered piece for the same counter. The camera pans to -4.8 for 14 to 17
	/// and 27, to 0 for 18 to 21, and to 4.8 for 22 to 25. 26 matches none of these, so the camera
	/// stays put.
	/// </summary>
	public void  hammer_back ()
	{
		playing();
		GameManager.Instance.hammer = true;
		iTween.MoveTo(GameObject.Find("hammer"), iTween.Hash("x", -10.96f, "y", -2.94f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "calling_objects", "oncompletetarget", gameObject));
		if (GameManager.Instance.shed_counter == 14 || GameManager.Instance.shed_counter == 15 || GameManager.Instance.shed_counter == 16 || GameManager.Instance.shed_counter == 17 || GameManager.Instance.shed_counter == 27) {
			iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", -4.8f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		}

		if (GameManager.Instance.shed_counter == 18 || GameManager.Instance.shed_counter == 19 || GameManager.Instance.shed_counter == 20 || GameManager.Instance.shed_counter == 21) {
			iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		}

		if (GameManager.Instance.shed_counter == 23 || GameManager.Instance.shed_counter == 24 || GameManager.Instance.shed_counter == 25 || GameManager.Instance.shed_counter == 22) {
			iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 4.8f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		}
	}

	// Update is called once per frame
	void  Update ()
	{
		// Set every frame, so any other orientation is overridden by the next frame.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
