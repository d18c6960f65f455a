/*
 * Runs two phases on the shared GameManager counters cutting_count and log_count, chaining each
 * step through iTween oncomplete callbacks. First the cutter is made draggable. When its blade
 * enters trigger c plus cutting_count, S7_collision calls cuttingMove, and falling and
 * after_falling finish the cut, start the numbered object's Animator and re-enable dragging until
 * cutting_count reaches 9. Then camera_move and adding_log offer the object named by log_count.
 * Dropping it calls woodmachine, which runs step1 to step3 and then either shows next at log_count
 * 8 or adds 2 and repeats.
 */
using System;
using UnityEngine;

public class S7 : MonoBehaviour {

	// Use this for initialization
	void  Start ()
	{
		iTween.MoveTo(GameObject.Find("cutter"), iTween.Hash("x", -1.88f, "y", -2.3f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "adding_drag", "oncompletetarget", gameObject));
	}

	void adding_drag ()
	{
		GameObject.Find("cutter").AddComponent<S7_drag>();
		GameObject.Find("cutter").AddComponent<ScaleBtnEffect>();
	}

	// Update is called once per frame
	void  Update ()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}

	void playing ()
	{
		int sparkleIndex = UnityEngine.Random.Range(1, 6);
		GameObject.Find("P" + sparkleIndex).GetComponent<ParticleSystem>().Play();
		int soundIndex = UnityEngine.Random.Range(1, 14);
		GameObject.Find("A" + soundIndex).GetComponent<AudioSource>().Play();
		GameObject.Find("task_sound").GetComponent<AudioSource>().Play();
	}

	public void cuttingMove ()
	{
		// The cutter is snapped to marker pos plus cutting_count first, so each 1.52-unit slide to
		// the left starts from that marker; for example, cutting_count 3 starts at pos3.
		GameObject.Find("cutter").transform.position = GameObject.Find("pos" + GameManager.Instance.cutting_count).transform.position;
		iTween.MoveTo(GameObject.Find("cutter"), iTween.Hash("x", GameObject.Find("cutter").transform.position.x - 1.52f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "falling", "oncompletetarget", gameObject));
	}

	void falling()
	{
		GameObject.Find("saw").GetComponent<AudioSource>().Stop();
		iTween.MoveTo(GameObject.Find("cutter"), iTween.Hash("x", -1.88f, "y", -2.3f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "after_falling", "oncompletetarget", gameObject));
		
		// Odd and even counts get different sorting orders, 0 and 3, alongside the 6 and 4 that
		// S7_collision gives the blade for the same counts.
		if(GameManager.Instance.cutting_count == 1 || GameManager.Instance.cutting_count == 3 || GameManager.Instance.cutting_count == 5 || GameManager.Instance.cutting_count == 7)
		{
			GameObject.Find(string.Empty + GameManager.Instance.cutting_count).GetComponent<tk2dSprite>().SortingOrder = 0;
		}
		if(GameManager.Instance.cutting_count == 2 || GameManager.Instance.cutting_count == 4 || GameManager.Instance.cutting_count == 6 || GameManager.Instance.cutting_count == 8)
		{
			GameObject.Find(string.Empty + GameManager.Instance.cutting_count).GetComponent<tk2dSprite>().SortingOrder = 3;
		}
		GameObject.Find(string.Empty + GameManager.Instance.cutting_count).GetComponent<Animator>().enabled = true;
		GameObject.Find("treefalling").GetComponent<AudioSource>().Play();
	}
	
	void after_falling ()
	{
		// Puts the blade back at sorting order 19 after S7_collision lowered it for the cut. The
		// last cut is at 8: the increment then gives 9, which sends the cutter away and pans the
		// camera instead of enabling trigger c9.
		GameObject.Find("blade").GetComponent<tk2dSprite>().SortingOrder = 19;
		GameManager.Instance.cutting_count++; 
		
		if(GameManager.Instance.cutting_count == 9)
		{
			iTween.MoveTo(GameObject.Find("cutter"), iTween.Hash("x", 3.73f, "y", 3.92f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "camera_move", "oncompletetarget", gameObject));
		}
		else
		{
			GameObject.Find("c" + GameManager.Instance.cutting_count).GetComponent<BoxCollider>().enabled = true;
			adding_drag();
		}
	}
	
	void camera_move ()
	{
		iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", -0.68f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "adding_log", "oncompletetarget", gameObject));
	}
	
	void adding_log()
	{
		// phati is reset to x 5.6 with z -1 on every pass, since step2 moves it to 8.09.
		GameObject.Find("phati").transform.position = new Vector3(5.6f, GameObject.Find("phati").transform.position.y, -1);
		GameObject.Find(string.Empty + GameManager.Instance.log_count).AddComponent<S7_drag>();
		GameObject.Find(string.Empty + GameManager.Instance.log_count).AddComponent<ScaleBtnEffect>();
		GameObject.Find(string.Empty + GameManager.Instance.log_count).GetComponent<BoxCollider>().enabled = true;
	}

	public void woodmachine()
	{
		GameObject.Find("cuttingmachine").GetComponent<AudioSource>().Play();
	
		// LoopRotate is added to r1, r2 and r3 here and removed again in step3, so each pass adds
		// it afresh.
		for(int i = 1; i <= 3; i++)
		{
			GameObject.Find("r" + i).AddComponent<LoopRotate>();
		}
		
		iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 4.8f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "step1", "oncompletetarget", gameObject));
	}
	
	void step1 () 
	{
		GameObject.Find("belt1").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("trash").GetComponent<ParticleSystem>().Play();
		// Moves the same object that adding_log made draggable, because both look it up by
		// log_count.
		iTween.MoveTo(GameObject.Find(string.Empty + GameManager.Instance.log_count), iTween.Hash("x", 4f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "step2", "oncompletetarget", gameObject));
	}

	void step2 ()
	{
		GameObject.Find("trash").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("belt1").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("belt2").GetComponent<tk2dSpriteAnimator>().Play();
		iTween.MoveTo(GameObject.Find("phati"), iTween.Hash("x", 8.09f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "step3", "oncompletetarget", gameObject));
	}

	void step3 ()
	{
		GameObject.Find("belt2").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("cuttingmachine").GetComponent<AudioSource>().Stop();
		
		for(int i = 1; i <= 3; i++)
		{
			iTween.Stop(GameObject.Find("r" + i));
			Destroy(GameObject.Find("r" + i).GetComponent<LoopRotate>());
		}

		// log_count steps by 2, so the objects used are named by every second number. At 8 the
		// loop ends; otherwise camera_move offers the next one, for example 6 becomes 8.
		if(GameManager.Instance.log_count == 8)
		{
			iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 8.68f, "y", -2.21f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		}
		else
		{
			GameManager.Instance.log_count = GameManager.Instance.log_count + 2;
			camera_move();
		}
	}

	void next()
	{
		// Replaces the current scene with S6 by name.
		Application.LoadLevel("S6");
	}
}
