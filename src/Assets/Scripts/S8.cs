/*
 * Runs the painting step, in which the player picks one of five shed parts and then one of three
 * colours. item_selection stores the part in GameManager.shed_item, enables that part's collider
 * and the colour grid. grid_selection records the colour for that part and tweens the spray in,
 * and addingDrag makes it draggable. When a part is fully painted, S8_collision calls
 * spray_movement, which ends in checkfornext. That either shows the next button once all five
 * colours are set or re-enables the part buttons.
 */
using UnityEngine;

public class S8 : MonoBehaviour
{
    /// <summary>
    /// Overwritten in Start, so values set in the inspector are replaced; indexed by colour number
    /// minus one.
    /// </summary>
    public Color[] clr = new Color[3]; 
    void Start()
    {
        clr[0] = new Color(0, 0.6156863f, 0.9372549f); // blue
        clr[1] = new Color(0.9019608f, 0, 0.9333334f); // pink
        clr[2] = new Color(0.6745098f, 0.7529412f, 0.3176471f); // green/dark yellow
    }
    void Update()
    {
        // Set every frame, so the screen stays landscape-left.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }
    void playing()
    {
        // Integer Random.Range excludes its upper bound, so this picks P1 to P5 and the next line
        // picks A1 to A13.
        int sparkleIndex = Random.Range(1, 6);
        GameObject.Find("P" + sparkleIndex).GetComponent<ParticleSystem>().Play();
        int soundIndex = Random.Range(1, 14);
        GameObject.Find("A" + soundIndex).GetComponent<AudioSource>().Play();
        GameObject.Find("task_sound").GetComponent<AudioSource>().Play();

    }
    void grid_selection(int i)
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        // i is 1 to 3, so it is shifted to a zero-based index; e.g. i 2 takes clr[1], the pink
        // entry.
        GameObject.Find("sprayParticles").GetComponent<ParticleSystem>().startColor = clr[i-1];
        // The part chosen in item_selection decides which stored colour is set and which sprite
        // changes, e.g. part 3 with colour 2 shows "roof2". With no part chosen (shed_item 0),
        // nothing is stored, but the spray still comes in.
        if (GameManager.Instance.shed_item == 1)
        {
            GameManager.Instance.stand_color = i;
            GameObject.Find("stand").GetComponent<tk2dSprite>().SetSprite("stand" + GameManager.Instance.stand_color);
        }
        else if (GameManager.Instance.shed_item == 2)
        {
            GameManager.Instance.shutter_color = i;
            GameObject.Find("shutter").GetComponent<tk2dSprite>().SetSprite("shutter" + GameManager.Instance.shutter_color);
        }
        else if (GameManager.Instance.shed_item == 3)
        {
            GameManager.Instance.roof_color = i;
            GameObject.Find("roof").GetComponent<tk2dSprite>().SetSprite("roof" + GameManager.Instance.roof_color);
        }
        else if (GameManager.Instance.shed_item == 4)
        {
            GameManager.Instance.barrier_color = i;
            GameObject.Find("barrier").GetComponent<tk2dSprite>().SetSprite("barrier" + GameManager.Instance.barrier_color);
        }
        else if (GameManager.Instance.shed_item == 5)
        {
            GameManager.Instance.piller_color = i;
            GameObject.Find("piller").GetComponent<tk2dSprite>().SetSprite("piller" + GameManager.Instance.piller_color);
        }
        GameObject.Find("spray").GetComponent<tk2dSprite>().SetSprite("spray" + i);
        // The grid is locked so another colour cannot be picked while the spray moves.
        grid_buttons(false);
        iTween.MoveTo(GameObject.Find("spray"), iTween.Hash("x", -6.32f, "y", -2.83f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "addingDrag", "oncompletetarget", this.gameObject));

    }
    void addingDrag()
    {
        // Drag is added only when the tween ends, so the spray cannot be grabbed while it is still
        // moving.
        GameObject.Find("spray").AddComponent<S8_drag>();
        GameObject.Find("spray").GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// Called by S8_collision after a part is painted. The camera pans back and the spray drops to
    /// its rest spot before checkfornext runs.
    /// </summary>
    public void spray_movement()
    {
        GameObject.Find("sprayParticles").GetComponent<ParticleSystem>().Stop();
        iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", -4.8f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));

        iTween.MoveTo(GameObject.Find("spray"), iTween.Hash("x", -6.32f, "y", -4.9f, "time", 2f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "checkfornext", "oncompletetarget", this.gameObject));

    }
    void checkfornext()
    {
        // A colour of 0 means unset (S9.reset sets all five to 0), so this holds only after every
        // part has been painted.
        if (GameManager.Instance.stand_color > 0 && GameManager.Instance.shutter_color > 0 && GameManager.Instance.roof_color > 0 && GameManager.Instance.barrier_color > 0 && GameManager.Instance.piller_color > 0)
        {
            iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 4.8f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "next_calling", "oncompletetarget", this.gameObject));

        }
        else
        {
            item_buttons(true);
        }
    }
    void next_calling()
    {
        iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 8.47f, "y", -2f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", this.gameObject));
    }
    void next()
    {
        Application.LoadLevel("S9");
    }
    void grid_buttons(bool enable)
    {
        // Colour buttons g1 to g3 and their animators are switched on or off together.
        for (int i = 1; i <= 3; i++)
        {
            GameObject.Find("g" + i).GetComponent<tk2dButton>().enabled = enable;
            if (enable)
            {
                GameObject.Find("g" + i).GetComponent<Animator>().enabled=true;
            }
            else
            {
                GameObject.Find("g" + i).GetComponent<Animator>().enabled=false;
            }
                
            
        }
    }
     void item_buttons(bool enable)
    {
        for (int i = 1; i <= 5; i++)
        {
            // Pausing the part buttons' tweens freezes them while they are disabled; Resume
            // restarts them.
            GameObject.Find("item" + i).GetComponent<tk2dButton>().enabled = enable;
            if (enable)
            {
                iTween.Resume(GameObject.Find("item"+i));
            }
            else
            {
                iTween.Pause(GameObject.Find("item"+i));
            }
        }
    }
    void item_selection(int i)
    {
        item_buttons(false);
        grid_buttons(true);
        GameManager.Instance.shed_item = i;
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        // Only the chosen part's collider is enabled, so only that part can react to the spray;
        // values outside 1 to 5 enable none.
        if (i == 1)
        {
            GameObject.Find("stand").GetComponent<BoxCollider>().enabled = true;
        }
        else if (i == 2)
        {
            GameObject.Find("shutter").GetComponent<BoxCollider>().enabled = true;
        }
        else if (i == 3)
        {
            GameObject.Find("roof").GetComponent<BoxCollider>().enabled = true;
        }
        else if (i == 4)
        {
            GameObject.Find("barrier").GetComponent<BoxCollider>().enabled = true;
        }
        else if (i == 5)
        {
            GameObject.Find("piller").GetComponent<BoxCollider>().enabled = true;
        }
    }
}
