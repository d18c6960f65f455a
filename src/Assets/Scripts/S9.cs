/*
 * Runs the closing scene. It first repaints the shed from the colours in GameManager, then has the
 * player drag cow5 onto targets, one round per cow. step1a walks cow5 in and step1 makes it
 * draggable. On a hit, S9Collision calls afterCollision, which shows the next cow and either
 * enables the next target or, after the fourth, starts the finale. step2a to step4 then slide in
 * home, rate and replay buttons, each tween's oncomplete calling the next step. home and replay
 * clear GameManager state before loading a scene.
 */
using UnityEngine;

public class S9 : MonoBehaviour
{
    public GameObject cow1;
    public GameObject cow2;
    public GameObject cow3;
    public GameObject cow4;
    public GameObject cow5;
    void Start()
    {
        GameObject.Find("w1").GetComponent<tk2dSprite>().SetSprite("w" + GameManager.Instance.walls_color);
        GameObject.Find("d1").GetComponent<tk2dSprite>().SetSprite("d" + GameManager.Instance.windows_color);
        GameObject.Find("shutter").GetComponent<tk2dSprite>().SetSprite("shutter" + GameManager.Instance.shutter_color);
        GameObject.Find("roof").GetComponent<tk2dSprite>().SetSprite("roof" + GameManager.Instance.roof_color);
        GameObject.Find("piller").GetComponent<tk2dSprite>().SetSprite("piller" + GameManager.Instance.piller_color);
        GameObject.Find("stand").GetComponent<tk2dSprite>().SetSprite("stand" + GameManager.Instance.stand_color);
        GameObject.Find("barrier").GetComponent<tk2dSprite>().SetSprite("barrier" + GameManager.Instance.barrier_color);
        step1a();
    }

    void step1a()
    {
        GameObject.Find("cow5").GetComponent<Animator>().enabled = true;
        GameObject.Find("cow5").GetComponent<Animator>().Play("walkingCow");
        // oncomplete calls step1 on this object when the 2-second walk ends.
        iTween.MoveTo(GameObject.Find("cow5"), iTween.Hash("x", -.08f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "step1", "oncompletetarget", this.gameObject));

    }
    void step1()
    {
        GameObject.Find("cow5").GetComponent<Animator>().Play("idealCow");
        GameObject.Find("cow5").GetComponent<Animator>().enabled = false;
        // S9Collision sets check to true on a hit; it is cleared here before the collider is
        // enabled for the new round.
        GameObject.Find("cow5").AddComponent<S9_drag>();
        S9_drag.check = false;
        GameObject.Find("cow5").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("arrow1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
    }
    public void afterCollision()
    {

        // cow5 is put back at its start before the count is read, ready for the next walk-in.
        cow5.transform.position = new Vector2(-3.22f, -2.38f);
        if (GameManager.Instance.cow_count == 1)
        {
            // SetActive comes first because GameObject.Find only returns active objects.
            cow1.SetActive(true);
            GameObject.Find("cow1").GetComponent<Animator>().Play("idealCow");
            GameManager.Instance.cow_count += 1;

        }
        else if (GameManager.Instance.cow_count == 2)
        {
            cow2.SetActive(true);
            GameObject.Find("cow2").GetComponent<Animator>().Play("idealCow");
            GameManager.Instance.cow_count += 1;

        }
        else if (GameManager.Instance.cow_count == 3)
        {
            cow3.SetActive(true);
            GameObject.Find("cow3").GetComponent<Animator>().Play("idealCow");
            GameManager.Instance.cow_count += 1;

        }
        else if (GameManager.Instance.cow_count == 4)
        {
            cow4.SetActive(true);
            GameObject.Find("cow4").GetComponent<Animator>().Play("idealCow");
            GameManager.Instance.cow_count += 1;
        }
        // The count is read after the increment: the first hit shows cow1 and enables "c2", and
        // the fourth raises the count from 4 to 5 and ends the rounds.
        if (GameManager.Instance.cow_count == 5)
        {

            cow5.transform.position = new Vector2(-6.82f, -2.38f);
            GameObject.Find("cow5").GetComponent<Animator>().enabled = true;
            GameObject.Find("cow5").GetComponent<Animator>().Play("walkingCow");
            // An 8-second walk whose end starts step2a, while the camera pans to x 0 at the same
            // time.
            iTween.MoveTo(GameObject.Find("cow5"), iTween.Hash("x", -.08f, "time", 8f, "easetype", iTween.EaseType.linear, "oncomplete", "step2a", "oncompletetarget", this.gameObject));
            iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
        }
        else
        {
            GameObject.Find("c" + GameManager.Instance.cow_count).GetComponent<BoxCollider>().enabled = true;
            step1a();
        }
    }
    void step2a()
    {
        GameObject.Find("cow5").GetComponent<Animator>().Play("idealCow");
        iTween.MoveTo(GameObject.Find("home"), iTween.Hash("x", -3.9f, "y", .68f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "step2", "oncompletetarget", this.gameObject));
    }
    void step2()
    {
        GameObject.Find("home").AddComponent<ScaleBtnEffect>();

        iTween.MoveTo(GameObject.Find("rateus"), iTween.Hash("x", -3.9f, "y", -.83f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "step3", "oncompletetarget", this.gameObject));
    }
    void step3()
    {
        GameObject.Find("rateus").AddComponent<ButtonEffect>();

        iTween.MoveTo(GameObject.Find("replay"), iTween.Hash("x", -3.9f, "y", -2.38f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "step4", "oncompletetarget", this.gameObject));
    }
    void step4()
    {
        GameObject.Find("replay").AddComponent<ButtonEffect>();

        TsAdsManager.ShowChartboost();
    }
    void home()
    {
        // State is reset before the load so the next scene reads starting values.
        reset();
        Application.LoadLevel("main");
    }
    void rateus()
    {
        TsAdsManager.RateUs();
    }
    void replay()
    {
        reset();
        Application.LoadLevel("S1");
    }
    /// <summary>
    /// Puts GameManager fields back to their starting values so a new run starts over; e.g. colours
    /// return to 0, which S8.checkfornext treats as unset, and cow_count returns to 1, where
    /// afterCollision begins.
    /// </summary>
    void reset()
    {
        GameManager.Instance.crack_count = 1;
        GameManager.Instance.collision_count = 0;
        GameManager.Instance.cement_count = 1;
        GameManager.Instance.wall_count = 1;
        GameManager.Instance.cement = true;
        GameManager.Instance.walls_color = 0;
        GameManager.Instance.windows_color = 0;
        GameManager.Instance.selection_check = false;
        GameManager.Instance.shed_counter = 1;
        GameManager.Instance.hammer = false;
        GameManager.Instance.stand_color = 0;
        GameManager.Instance.roof_color = 0;
        GameManager.Instance.barrier_color = 0;
        GameManager.Instance.piller_color = 0;
        GameManager.Instance.shutter_color = 0;
        GameManager.Instance.shed_item = 0;
        GameManager.Instance.cutting_count = 1;
        GameManager.Instance.log_count = 2;
        GameManager.Instance.hammerCollider = 1;
        GameManager.Instance.cow_count = 1;
    }
    void Update()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }
}
