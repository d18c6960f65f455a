/*
 * Runs a scripted sequence driven by counters shared through GameManager.Instance: wall_count
 * picks which numbered wall piece is brought in and where the camera pans, cement_count and the
 * cement flag take turns between the kandi step and the next wall piece, and hammerCollider moves
 * the hammer through numbered targets. Control passes through iTween oncomplete callbacks: Start
 * slides the bowl in, then kandi, and then pos chooses the next step. S4_drag calls dragComplete
 * when a piece is placed, and S4Collision calls kandiPosition and hammer1 after contacts, so these
 * callbacks must run in this order for the counters to stay in step.
 */
using UnityEngine;

public class S4 : MonoBehaviour
{
    void Start()
    {
        // The bowl moves first, and its oncomplete chains to kandiPosition1 on this object, so the
        // kandi move starts only after the bowl lands.
        iTween.MoveTo(GameObject.Find("bowl"), iTween.Hash("x", 0f, "y",-2.04f, "time", 2f, "easetype", iTween.EaseType.easeOutBounce,
                      "oncomplete", "kandiPosition1", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// Makes the same move as kandiPosition but without the reward effects; its oncomplete runs pos
    /// to choose the first step.
    /// </summary>
    void kandiPosition1()
    {
        iTween.MoveTo(GameObject.Find("kandi"), iTween.Hash("x", 0.5f, "y", -1.5f, "time", 2f, "easetype", iTween.EaseType.easeOutBounce,
                      "oncomplete", "pos", "oncompletetarget", this.gameObject));
    }

    /// <summary>
    /// S4Collision calls this after kandi hits its target. It plays the reward effects, returns
    /// kandi to (0.5, -1.5) and then runs pos.
    /// </summary>
    public void kandiPosition()
    {
        playing();
        iTween.MoveTo(GameObject.Find("kandi"), iTween.Hash("x", 0.5f, "y", -1.5f, "time", 2f, "easetype", iTween.EaseType.easeOutBounce,
                      "oncomplete", "pos", "oncompletetarget", this.gameObject));

    }

    /// <summary>
    /// S4_drag calls this once a wall piece sits within 0.2 of its shadow. The camera pan is chosen
    /// from wall_count before it is incremented: wall_count 2 pans x to 2, and then wall_count
    /// becomes 3.
    /// </summary>
    public void dragComplete()
    {
        playing();
        // Values in this list pan to x 2 and the next list pans to x -2. A value of 23 recentres
        // x, 12 and 22 also raise y to 0.95, and 24 returns to the origin. Any other value leaves
        // the camera where it is.
        if (GameManager.Instance.wall_count == 2 || GameManager.Instance.wall_count == 6 || GameManager.Instance.wall_count == 10 || GameManager.Instance.wall_count == 15 || GameManager.Instance.wall_count == 17 || GameManager.Instance.wall_count == 19 || GameManager.Instance.wall_count == 21)
        {
            iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 2f,"time", 1f, "easetype", iTween.EaseType.linear,
                          "oncomplete", string.Empty, "oncompletetarget", this.gameObject));

 
        }
        else if (GameManager.Instance.wall_count == 4 || GameManager.Instance.wall_count == 8 || GameManager.Instance.wall_count == 16 || GameManager.Instance.wall_count == 18 || GameManager.Instance.wall_count== 20)
        {
            iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", -2f, "time", 1f, "easetype", iTween.EaseType.linear,
                          "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
        }
        else if (GameManager.Instance.wall_count == 23)
        {
            iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x",0f, "time", 1f, "easetype", iTween.EaseType.linear,
                          "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
        }
        else if (GameManager.Instance.wall_count == 12 || GameManager.Instance.wall_count == 22)
        {
            iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 0f,"y",0.95f, "time", 1f, "easetype", iTween.EaseType.linear,
                          "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
        }
        else if (GameManager.Instance.wall_count == 24)
        {
            iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear,
                          "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
        }
        GameManager.Instance.cement_count ++;
        GameManager.Instance.wall_count++;
        // When cement_count reaches 29 the flag is cleared here, so pos starts from false.
        if (GameManager.Instance.cement_count >= 29)
        {
            GameManager.Instance.cement = false;
        }
        print(GameManager.Instance.wall_count);
        print(GameManager.Instance.cement);
        print(GameManager.Instance.cement_count);

        // At wall_count 30 the hammer phase starts through hammer1, and the branch below still
        // runs in the same call.
        if (GameManager.Instance.wall_count == 30)
        {
            hammer1();
        }

        // At cement_count 30 the bowl and kandi slide off to x -7, and pos is reached only through
        // kandi's oncomplete. Otherwise pos runs right away.
        if (GameManager.Instance.cement_count == 30)
        {
            iTween.MoveTo(GameObject.Find("bowl"), iTween.Hash("x", -7f, "y", -2.04f, "time", 2f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", string.Empty,
                        "oncompletetarget", this.gameObject));
            iTween.MoveTo(GameObject.Find("kandi"), iTween.Hash("x", -7f, "y", -2.04f, "time", 2f, "easetype", iTween.EaseType.easeOutBounce, 
                        "oncomplete", "pos", "oncompletetarget", this.gameObject));
        }
        else
        {
            pos();
        }
    }

    /// <summary>
    /// Runs after the last wall and again from S4Collision.afterCollision after each strike. For
    /// any value other than 6, it enables the BoxCollider on "d" plus that number and brings the
    /// hammer in, and hammer2 then makes it draggable. At 6 the hammer leaves to x -7 and
    /// next_calling follows.
    /// </summary>
    public void hammer1()
    {
        if (GameManager.Instance.hammerCollider == 6)
        {
            iTween.MoveTo(GameObject.Find("hammer"), iTween.Hash("x", -7f, "y", -2.75f, "time", 2f, "easetype", iTween.EaseType.easeOutBounce,
                      "oncomplete", "next_calling", "oncompletetarget", this.gameObject));

        }
        else
        {
            GameObject.Find("d" + GameManager.Instance.hammerCollider).GetComponent<BoxCollider>().enabled = true;
            iTween.MoveTo(GameObject.Find("hammer"), iTween.Hash("x", -0.408f, "y", -2.75f, "time", 2f, "easetype", iTween.EaseType.easeOutBounce,
                      "oncomplete", "hammer2", "oncompletetarget", this.gameObject));
        }


    }

    void next_calling()
    {
        // Slides the object named next to (4.04, -2.46) once the hammer has left.
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 4.04f, "y", -2.46f, "time", 2f, "easetype", iTween.EaseType.easeOutBounce,
                      "oncomplete", string.Empty, "oncompletetarget", this.gameObject));

    }
  
    void hammer2()
    {
        // Drag and scale effect are added only when the tween finishes, so the hammer becomes
        // draggable after it arrives.
        GameObject.Find("hammer").AddComponent<S4_drag>();
        GameObject.Find("hammer").AddComponent<ScaleBtnEffect>();
    }

    void next()
    {
        // Application.LoadLevel loads by scene name, so S5 must be in the build's scene list.
        Application.LoadLevel("S5");
    }

    void playing ()
    {
        // Random.Range with int arguments excludes its upper bound, so this picks P1 to P5 and A1
        // to A13, and objects with those names must exist.
        int sparkleIndex = Random.Range(1,6);
        GameObject.Find("P" + sparkleIndex).GetComponent<ParticleSystem>().Play();
        int soundIndex = Random.Range(1,14);
        GameObject.Find("A" + soundIndex).GetComponent<AudioSource>().Play();
        GameObject.Find("task_sound").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Adjusts cement_count at fixed points before choosing a step. With cement_count 15 and the
    /// flag false, or at 16 to 18, it sets the flag and adds one, and reaching 19 pans the camera
    /// to (-2, 0). At 28 it clears the flag and adds one.
    /// </summary>
    void pos()
    {
       
        if (GameManager.Instance.cement_count == 15 && GameManager.Instance.cement == false ||
            GameManager.Instance.cement_count == 16 || GameManager.Instance.cement_count == 17 ||
            GameManager.Instance.cement_count == 18)
        {
            GameManager.Instance.cement = true;
            GameManager.Instance.cement_count ++ ;
            print(GameManager.Instance.cement_count);
           if (GameManager.Instance.cement_count == 19)
            {
                iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", -2f,"y",0f, "time", 1f, "easetype", iTween.EaseType.linear,
                              "oncomplete", string.Empty, "oncompletetarget", this.gameObject));

                
            }
        }
        else if (GameManager.Instance.cement_count == 28)
        {
            GameManager.Instance.cement = false;
            GameManager.Instance.cement_count++;
        }
       
        // The flag alternates between turns. When true, the kandi button and arrow1 are offered
        // and the flag is cleared; when false, the flag is set and the wall piece named by
        // wall_count is brought in. After the block above sets the flag, the same call takes the
        // kandi turn.
        if (GameManager.Instance.cement == true)
        {
            GameObject.Find("kandi").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
            GameManager.Instance.cement = false;
        }
        else if (GameManager.Instance.cement == false)
        {
            GameManager.Instance.cement = true;
            // Pieces in this list come in to x -6, the next list to x 6 and the last to x 0, all
            // at y -1.5. A wall_count outside the three lists sets the flag but moves nothing.
            if (GameManager.Instance.wall_count== 1 || GameManager.Instance.wall_count == 2 || GameManager.Instance.wall_count == 5
              || GameManager.Instance.wall_count == 6 || GameManager.Instance.wall_count == 9 || GameManager.Instance.wall_count == 10
              || GameManager.Instance.wall_count == 15 || GameManager.Instance.wall_count == 17 || GameManager.Instance.wall_count == 19
              || GameManager.Instance.wall_count == 21 || GameManager.Instance.wall_count == 24)
            {
                iTween.MoveTo(GameObject.Find(string.Empty + GameManager.Instance.wall_count), iTween.Hash("x", -6f, "y", -1.5f, "time", 1f, "easetype", iTween.EaseType.linear,
                              "oncomplete", "AddingDrag", "oncompletetarget", this.gameObject));
            }
            else if (GameManager.Instance.wall_count == 3 || GameManager.Instance.wall_count == 4 || GameManager.Instance.wall_count == 7
                  || GameManager.Instance.wall_count == 8 || GameManager.Instance.wall_count == 11 || GameManager.Instance.wall_count == 12
                  || GameManager.Instance.wall_count == 16 || GameManager.Instance.wall_count == 18 || GameManager.Instance.wall_count == 20
                  || GameManager.Instance.wall_count == 22)
            {
                iTween.MoveTo(GameObject.Find(string.Empty + GameManager.Instance.wall_count), iTween.Hash("x", 6f, "y", -1.5f, "time", 1f, "easetype", iTween.EaseType.linear,
                              "oncomplete", "AddingDrag", "oncompletetarget", this.gameObject));
            }
            else if (GameManager.Instance.wall_count == 13 || GameManager.Instance.wall_count == 14 || GameManager.Instance.wall_count == 23 ||
                     GameManager.Instance.wall_count == 25 || GameManager.Instance.wall_count == 26 || GameManager.Instance.wall_count == 27 ||
                     GameManager.Instance.wall_count == 28 || GameManager.Instance.wall_count == 29)
            {
                iTween.MoveTo(GameObject.Find(string.Empty + GameManager.Instance.wall_count), iTween.Hash("x", 0f, "y", -1.5f, "time", 1f, "easetype", iTween.EaseType.linear,
                              "oncomplete", "AddingDrag", "oncompletetarget", this.gameObject));
            }
        }
      
    }

    /// <summary>
    /// wall_count is read again when the tween ends, so it must not change between the start of the
    /// move and this callback.
    /// </summary>
    void AddingDrag()
    {
        GameObject.Find(string.Empty + GameManager.Instance.wall_count).AddComponent<S4_drag>();
        GameObject.Find(string.Empty + GameManager.Instance.wall_count).AddComponent<ButtonEffect>();
    }

    void Update()
    {
        // Sets the orientation every frame, which keeps the screen in landscape left.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }

    /// <summary>
    /// Starts the tap step. It hides arrow1, disables the kandi button and plays the Animator state
    /// kandi on the anim object.
    /// </summary>
    void tap()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        GameObject.Find("arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("kandi").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("anim").GetComponent<Animator>().enabled = true;
        GameObject.Find("anim").GetComponent<Animator>().Play("kandi");
    }

    public void tapDone()
    {
        // Enables the BoxCollider named collider plus cement_count, so a kandi drop can trigger
        // there, and then makes kandi draggable.
        GameObject.Find("collider" + GameManager.Instance.cement_count).GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("kandi").AddComponent<S4_drag>();
        GameObject.Find("kandi").AddComponent<ScaleBtnEffect>();
    }
}
