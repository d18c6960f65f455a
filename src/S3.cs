/*
 * Runs a scripted scene as a chain of steps, where iTween completion callbacks, an Invoke and
 * flags polled in Update each start the next step by name. A crane is first tweened in, and the
 * player then holds the forward button to drive it right until x reaches 1.7; it is then tweened
 * off, turned around and brought back, and the player holds the back button until x falls to -1.5.
 * After that a water tanker and a truck roll in under Update-driven flags, a tapped button starts
 * a water fill, and a concrete fill follows; each fill widens a clipped sprite. Every scene object
 * is looked up with GameObject.Find at each use, so renaming an object in the scene, or renaming a
 * step method used as a callback string, silently breaks the chain.
 */
using UnityEngine;

public class S3 : MonoBehaviour {
	
	/// <summary>
	/// True while the player holds the mouse down over btnfwd; Update moves the crane only while it
	/// is set.
	/// </summary>
	private bool frwd;
	/// <summary>
	/// Once set, Update stops reading input for the forward button for the rest of the scene.
	/// </summary>
	private bool frwdDone;
	
	private bool backwrd;
	/// <summary>
	/// Starts true so the back button is ignored until step4 clears it after the crane has been
	/// turned around.
	/// </summary>
	private bool backwrdDone = true;
	
	/// <summary>
	/// While true, Update spins every wheel sprite t1 to t9 by 5 degrees per frame, so the spin
	/// speed depends on frame rate, not on time.
	/// </summary>
	private bool rotation;
	
	private bool tankerrotation;
	
	private bool waterFilling;
	private bool truckMovement;
	
	private bool concreateFilling;
	private bool truckfrwd;

	/// <summary>
	/// Both buttons start at half alpha to read as inactive while the crane makes its 2 second
	/// linear entry to x = -7.66.
	/// </summary>
	void Start () {
		rotation = true;
		
		GameObject.Find("btnback").GetComponent<tk2dSprite>().color = new Color(1,1,1,0.5f);
		GameObject.Find("btnfwd").GetComponent<tk2dSprite>().color = new Color(1,1,1,0.5f);
		
		// iTween calls the oncomplete method by name on the oncompletetarget object, so step1 runs
		// when the tween finishes.
		iTween.MoveTo(GameObject.Find("crane1"),iTween.Hash("x",-7.66f,"time",2f,"easetype",iTween.EaseType.linear, "oncomplete","step1", "oncompletetarget", gameObject));
		
	}
	
	/// <summary>
	/// Makes the forward button usable and parents the depth mask and the camera to crane1, so both
	/// follow the crane while the player drives it.
	/// </summary>
	void step1()
	{
		rotation = false;
		GameObject.Find("btnfwd").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("btnfwd").AddComponent<ScaleBtnEffect>();
		GameObject.Find("DepthMask1").transform.parent = GameObject.Find("crane1").transform;
		GameObject.Find("tk2dCamera").transform.parent = GameObject.Find("crane1").transform;
	
	}
	
	/// <summary>
	/// Called from Update once the crane reaches x = 1.7; it detaches the camera before the crane
	/// is tweened on to x = 13.5, so the view stays behind.
	/// </summary>
	void step2()
	{
		playing();
		
		iTween.Stop(GameObject.Find("btnfwd"));
		GameObject.Find("tk2dCamera").transform.parent = null;
		
		GameObject.Find("btnfwd").GetComponent<tk2dSprite>().color = new Color(1,1,1,0.5f);
		rotation = true;
		iTween.MoveTo(GameObject.Find("crane1"),iTween.Hash("x",13.5f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","step3", "oncompletetarget", gameObject));
	
	
	}
	
	/// <summary>
	/// Hides the trash by setting its clip height to 0, flips the crane 180 degrees about Y so it
	/// faces back, and sets its height to -0.16 before bringing it back to x = 7.7.
	/// </summary>
	void step3()
	{
		GameObject.Find("trash").GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0,0,1,0);
		GameObject.Find("DepthMask1").transform.parent = null;
		GameObject.Find("crane1").transform.rotation = Quaternion.Euler(new Vector3(0,180,0));
	
		GameObject.Find("crane1").transform.position = new Vector3(GameObject.Find("crane1").transform.position.x,-0.16f,GameObject.Find("crane1").transform.position.z);
		
		iTween.MoveTo(GameObject.Find("crane1"),iTween.Hash("x",7.7f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","step4", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// Clearing backwrdDone here is what lets Update start reading presses on the back button.
	/// </summary>
	void step4()
	{
		rotation = false;
		backwrdDone = false;
		GameObject.Find("DepthMask2").transform.parent = GameObject.Find("crane1").transform;
		GameObject.Find("tk2dCamera").transform.parent = GameObject.Find("crane1").transform;
		GameObject.Find("btnback").AddComponent<ScaleBtnEffect>();
		GameObject.Find("btnback").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}
	
	/// <summary>
	/// Called from Update once the crane is back at x = -1.5. Both buttons go fully transparent
	/// because neither is used again, and the crane drives off to x = -13.7.
	/// </summary>
	void step5()
	{
		playing();
		
		rotation = true;
		iTween.Stop(GameObject.Find("btnback"));
		GameObject.Find("btnfwd").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		
		GameObject.Find("btnback").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		iTween.MoveTo(GameObject.Find("crane1"),iTween.Hash("x",-13.7f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","step6", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// Hands control to the tankerrotation block in Update, which rolls the water tanker in.
	/// </summary>
	void step6()
	{
		rotation = false;
		tankerrotation = true;
	}
	
	/// <summary>
	/// Runs when the tanker reaches x = -8.2. It enables btn and shows the arrow so the player can
	/// start the water.
	/// </summary>
	void step7()
	{
		GameObject.Find("truck_sound").GetComponent<AudioSource>().Stop();
		GameObject.Find("btn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}
	
	/// <summary>
	/// Disables btn so the sequence cannot restart, turns it to z = 108 and starts the water
	/// particles. The fill itself begins 1.2 seconds later through step8a1, while the camera pans
	/// to x = 0.
	/// </summary>
	void tap()
	{
		playing();
		
		GameObject.Find("water_dropping").GetComponent<AudioSource>().Play();
		GameObject.Find("arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("btn").GetComponent<tk2dButton>().enabled = false;
		iTween.RotateTo(GameObject.Find("btn"),iTween.Hash("z",108f,"loopType",iTween.LoopType.none,"speed",200f,"easeType",iTween.EaseType.linear));
		GameObject.Find("water").GetComponent<ParticleSystem>().Play();
		Invoke("step8a1",1.2f);
		
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",0f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","", "oncompletetarget", gameObject));
	}
	
	void step8a1()
	{
		waterFilling = true;
	}
	
	/// <summary>
	/// Called from Update when the water layer is full. The camera pans back to x = -4.8 before
	/// step8a drives the tanker away.
	/// </summary>
	void step8()
	{
		GameObject.Find("water").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("water_dropping").GetComponent<AudioSource>().Stop();
		playing();
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",-4.8f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","step8a", "oncompletetarget", gameObject));
	}
	
	void step8a()
	{
		rotation = true;
		GameObject.Find("truck_sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("waterTanker"),iTween.Hash("x",-13.7f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","step8b", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// Stops the wheel spin and lets Update roll the truck in through truckMovement.
	/// </summary>
	void step8b()
	{
		truckMovement = true;
		rotation = false;		
	}
	
	
	/// <summary>
	/// Called from Update when the truck reaches x = -9.95. It starts the concrete particles and
	/// pans the camera; the fill begins only once the pan finishes, in step9a.
	/// </summary>
	void step9()
	{
		
		GameObject.Find("truck_sound").GetComponent<AudioSource>().Stop();
		
		GameObject.Find("concret").GetComponent<ParticleSystem>().Play();
		
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",0f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","step9a", "oncompletetarget", gameObject));
	}
	
	void step9a()
	{
		concreateFilling = true;
	}
	
	void step10()
	{
		GameObject.Find("concret").GetComponent<ParticleSystem>().Stop();
		
		playing();
		
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",-4.8f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","step11", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// rotation is turned on here and no later step turns it off, so the wheels keep spinning to
	/// the end of the scene.
	/// </summary>
	void step11()
	{
		rotation = true;
		
		iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",-15f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","step12", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// Ends the sequence by bouncing the "next" object into view at (3.9, -2.59).
	/// </summary>
	void step12()
	{
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",0f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","", "oncompletetarget", gameObject));
			
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.9f,"y",-2.59f,"time",2f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","", "oncompletetarget", gameObject));
	}
	/// <summary>
	/// Loads scene S4 by name; nothing in this class calls it.
	/// </summary>
	void next()
	{
		Application.LoadLevel("S4");
	}
	
	/// <summary>
	/// Gives feedback for a finished step. Random.Range with int arguments excludes the upper
	/// bound, so it plays one of P1 to P5 and one of A1 to A13, plus task_sound.
	/// </summary>
	void playing()
	{
		int sparkleIndex =   Random.Range(1,6);
		GameObject.Find("P"+sparkleIndex).GetComponent<ParticleSystem>().Play();
		
		int soundIndex =  Random.Range(1,14);
		
		GameObject.Find("A"+soundIndex).GetComponent<AudioSource>().Play();
		GameObject.Find("task_sound").GetComponent<AudioSource>().Play();
	}
	
	// Update is called once per frame
	void Update () {
		
		// The landscape orientation is forced again on every frame.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		// Only a press that starts inside btnfwd sets frwd, but a release anywhere clears it, so
		// lifting the finger stops the crane.
		if(!frwdDone){
			
			if (Input.GetMouseButtonDown(0)) {
				
				Vector3 objPos ;
				// The mouse position is moved into world space and its z is set to the button's z,
				// so the 2D collider bounds test compares only x and y.
				objPos  = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				objPos.z = GameObject.Find("btnfwd").transform.position.z;
				if(GameObject.Find("btnfwd").GetComponent<BoxCollider2D>().bounds.Contains(objPos))
				{
					if(!GameObject.Find("Dust").GetComponent<ParticleSystem>().isPlaying)
					{
					
						GameObject.Find("Dust").GetComponent<ParticleSystem>().Play();
					}		
					
					// Pauses the button's iTween animation while it is held; the release branch
					// resumes it.
					iTween.Pause(GameObject.Find("btnfwd"));
					frwd = true;
				}
			
			}else if (Input.GetMouseButtonUp(0)) {
				
				GameObject.Find("Dust").GetComponent<ParticleSystem>().Stop();
				frwd = false;
				iTween.Resume(GameObject.Find("btnfwd"));
			}
		}
		
		// Mirrors the forward-button handling for btnback, so the same press and release rules
		// apply.
		if(!backwrdDone)
		{
			if (Input.GetMouseButtonDown(0)) {
				Vector3 objPos ;
				objPos  = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				objPos.z = GameObject.Find("btnback").transform.position.z;
				if(GameObject.Find("btnback").GetComponent<BoxCollider2D>().bounds.Contains(objPos))
				{
					iTween.Pause(GameObject.Find("btnback"));
					backwrd = true;
					
					if(!GameObject.Find("Dust").GetComponent<ParticleSystem>().isPlaying)
					{
					
						GameObject.Find("Dust").GetComponent<ParticleSystem>().Play();
					}		
					
				}
			
			}else if (Input.GetMouseButtonUp(0)) {
				
				GameObject.Find("Dust").GetComponent<ParticleSystem>().Stop();
				iTween.Resume(GameObject.Find("btnback"));
				backwrd = false;
			}
		}
		
		if(frwd)
		{
		   // The end check runs before the move, so on the frame that calls step2 the crane still
		   // steps forward once more. At 1.5 units per second, going from -7.66 to 1.7 takes about
		   // 6.2 seconds of holding.
		   if(GameObject.Find("crane1").transform.position.x>=1.7f)
			{
				GameObject.Find("Dust").GetComponent<ParticleSystem>().Stop();
				frwdDone = true;
				frwd = false;
				step2();
			}
			
			if(GameObject.Find("crane1").transform.position.x<13.5f)
			{
				
				GameObject.Find("crane1").transform.position = new Vector3(GameObject.Find("crane1").transform.position.x+1.5f*Time.deltaTime,GameObject.Find("crane1").transform.position.y,GameObject.Find("crane1").transform.position.z);
                // The trash clip height grows by 0.1 per second of driving, so about 6.2 seconds
                // fills it to roughly 0.62.
                GameObject.Find("trash").GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, 1, GameObject.Find("trash").GetComponent<tk2dClippedSprite>().ClipRect.height + 0.1f*Time.deltaTime);
				GameObject.Find("t1").transform.localRotation = Quaternion.Euler(new Vector3(0,0,GameObject.Find("t1").transform.localRotation.eulerAngles.z - 1f));
				GameObject.Find("t2").transform.localRotation = Quaternion.Euler(new Vector3(0,0,GameObject.Find("t2").transform.localRotation.eulerAngles.z - 1f));
				
				
			}else
			{
				
			}
			
		}
		
		
		if(backwrd)
		{
		   // Going from 7.7 down to -1.5 covers 9.2 units, about 6.1 seconds of holding at 1.5
		   // units per second.
		   if(GameObject.Find("crane1").transform.position.x<= -1.5f)
			{
				GameObject.Find("tk2dCamera").transform.parent = null;
				GameObject.Find("Dust").GetComponent<ParticleSystem>().Stop();
				backwrdDone = true;
				backwrd = false;
				
				step5();
			}
			
			if(GameObject.Find("crane1").transform.position.x> -13.5f)
			{
				GameObject.Find("crane1").transform.position = new Vector3(GameObject.Find("crane1").transform.position.x-1.5f*Time.deltaTime,GameObject.Find("crane1").transform.position.y,GameObject.Find("crane1").transform.position.z);
				GameObject.Find("trash").GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, 1, GameObject.Find("trash").GetComponent<tk2dClippedSprite>().ClipRect.height + 0.1f*Time.deltaTime);
				GameObject.Find("t1").transform.localRotation = Quaternion.Euler(new Vector3(0,0,GameObject.Find("t1").transform.localRotation.eulerAngles.z - 1f));
				GameObject.Find("t2").transform.localRotation = Quaternion.Euler(new Vector3(0,0,GameObject.Find("t2").transform.localRotation.eulerAngles.z - 1f));
				
			}else
			{
				
			}
			
		}
		
		if(rotation)
		{
			// eulerAngles.z is read back in the 0 to 360 range, so adding or subtracting a fixed
			// step each frame wraps correctly.
			GameObject.Find("t1").transform.localRotation = Quaternion.Euler(new Vector3(0,0,GameObject.Find("t1").transform.localRotation.eulerAngles.z - 5f));GameObject.Find("t2").transform.localRotation = Quaternion.Euler(new Vector3(0,0,GameObject.Find("t2").transform.localRotation.eulerAngles.z - 5f));
			GameObject.Find("t3").transform.localRotation = Quaternion.Euler(new Vector3(0,0,GameObject.Find("t3").transform.localRotation.eulerAngles.z + 5f));GameObject.Find("t4").transform.localRotation = Quaternion.Euler(new Vector3(0,0,GameObject.Find("t4").transform.localRotation.eulerAngles.z + 5f));GameObject.Find("t5").transform.localRotation = Quaternion.Euler(new Vector3(0,0,GameObject.Find("t5").transform.localRotation.eulerAngles.z +5f));
			GameObject.Find("t6").transform.localRotation = Quaternion.Euler(new Vector3(0,0,GameObject.Find("t6").transform.localRotation.eulerAngles.z + 5f));GameObject.Find("t7").transform.localRotation = Quaternion.Euler(new Vector3(0,0,GameObject.Find("t7").transform.localRotation.eulerAngles.z + 5f));GameObject.Find("t8").transform.localRotation = Quaternion.Euler(new Vector3(0,0,GameObject.Find("t8").transform.localRotation.eulerAngles.z + 5f));
			GameObject.Find("t9").transform.localRotation = Quaternion.Euler(new Vector3(0,0,GameObject.Find("t9").transform.localRotation.eulerAngles.z + 5f));
			
		}
		
		if(tankerrotation)
		{
			
			// Moves the tanker right at 1 unit per second and turns its wheels t3 to t5 until x
			// passes -8.2. The flag is then cleared so step7 runs only once.
			if(GameObject.Find("waterTanker").transform.position.x<=-8.2f)
			{
				GameObject.Find("waterTanker").transform.position = new Vector3(GameObject.Find("waterTanker").transform.position.x+1f*Time.deltaTime,GameObject.Find("waterTanker").transform.position.y,GameObject.Find("waterTanker").transform.position.z);
				GameObject.Find("t3").transform.localRotation = Quaternion.Euler(new Vector3(0,0,GameObject.Find("t3").transform.localRotation.eulerAngles.z - 1f));
				GameObject.Find("t4").transform.localRotation = Quaternion.Euler(new Vector3(0,0,GameObject.Find("t4").transform.localRotation.eulerAngles.z - 1f));
				GameObject.Find("t5").transform.localRotation = Quaternion.Euler(new Vector3(0,0,GameObject.Find("t5").transform.localRotation.eulerAngles.z - 1f));
			}else
			{
				tankerrotation = false;
				step7();
			}
			
		}
		if(waterFilling)
		{
			
			// The clip width grows by 0.1 per second, so a width starting at 0 passes 1 after
			// about 10 seconds. Clearing the flag before calling step8 keeps step8 from running
			// again.
			if(GameObject.Find("waterLayer").GetComponent<tk2dClippedSprite>().ClipRect.width<=1)
			{
			
				GameObject.Find("waterLayer").GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, GameObject.Find("waterLayer").GetComponent<tk2dClippedSprite>().ClipRect.width + 0.1f*Time.deltaTime,1);
				
			}else
			{
				waterFilling = false;	
				step8();
				
			}
		}
		
		if(truckMovement)
		{
			// Same pattern as the tanker, using the truck's wheels t6 to t9 and a stop at x =
			// -9.95.
			if(GameObject.Find("truck").transform.position.x<= -9.95f)
			{
				GameObject.Find("truck").transform.position = new Vector3(GameObject.Find("truck").transform.position.x+1f*Time.deltaTime,GameObject.Find("truck").transform.position.y,GameObject.Find("truck").transform.position.z);
				GameObject.Find("t9").transform.localRotation = Quaternion.Euler(new Vector3(0,0,GameObject.Find("t9").transform.localRotation.eulerAngles.z - 1f));
				GameObject.Find("t6").transform.localRotation = Quaternion.Euler(new Vector3(0,0,GameObject.Find("t6").transform.localRotation.eulerAngles.z - 1f));
				GameObject.Find("t7").transform.localRotation = Quaternion.Euler(new Vector3(0,0,GameObject.Find("t7").transform.localRotation.eulerAngles.z - 1f));
				GameObject.Find("t8").transform.localRotation = Quaternion.Euler(new Vector3(0,0,GameObject.Find("t8").transform.localRotation.eulerAngles.z - 1f));
			}else
			{
				step9();
				truckMovement = false;
			}
			
		}
		
		// Same timing as the water fill, applied to concretLayer, and it hands off to step10.
		if(concreateFilling)
		{
			
			if(GameObject.Find("concretLayer").GetComponent<tk2dClippedSprite>().ClipRect.width<=1)
			{
			
				GameObject.Find("concretLayer").GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, GameObject.Find("concretLayer").GetComponent<tk2dClippedSprite>().ClipRect.width + 0.1f*Time.deltaTime,1);
				
			}else
			{
				concreateFilling = false;
				step10();
				
			}	
		}
		
		
		
	}
}
