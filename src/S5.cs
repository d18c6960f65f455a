/*
 * Runs a colour-picking step. btn_selection opens the window or wall palette and records which one
 * in selection_check. The palette callbacks store a colour index, tint the matching sprite and the
 * spray particles, and then calling_spray brings a spray in and makes it draggable. calling_back
 * re-enables the choice buttons and moves the spray away, and the next control appears only once
 * walls_color and windows_color are both above zero.
 */
using UnityEngine;

public class S5 : MonoBehaviour
{
    public GameObject walls;
    public GameObject windows;
    /// <summary>
    /// Filled in Start. Palette indices 1 to 3 map to entries 0 to 2, so any other index throws
    /// IndexOutOfRangeException in wall_selection or window_selection.
    /// </summary>
    public Color[] clr = new Color[3];
    void Start()
    {
        TsAdsManager.ShowUnityAd();
        clr[0] = new Color(96f / 255f, 68f / 255f, 169f / 255f);
        clr[1] = new Color(201f / 255f, 99f / 255f, 79f / 255f);
        clr[2] = new Color(172f / 255f, 192f / 255f, 81f / 255f);
    }

   
    void btn_selection(int i)
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        GameObject.Find("btn1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("btn2").GetComponent<tk2dButton>().enabled = false;
        iTween.Pause(GameObject.Find("btn1"));
        iTween.Pause(GameObject.Find("btn2"));
        GameObject.Find("Grid").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        // Only 1 and 2 open a palette. Any other value leaves both buttons disabled and the grid
        // shown with no panel.
        if (i == 1)
        {
            windows.SetActive(true);
            GameManager.Instance.selection_check = true;
        }
        else if (i == 2)
        {
            walls.SetActive(true);
            GameManager.Instance.selection_check = false;
        }
    }

    void playing()
    {
        // Picks the same ranges as in S4: P1 to P5 and A1 to A13, because int Range excludes its
        // upper bound.
        int sparkleIndex = Random.Range(1, 6);
        GameObject.Find("P" + sparkleIndex).GetComponent<ParticleSystem>().Play();
        int soundIndex = Random.Range(1, 14);
        GameObject.Find("A" + soundIndex).GetComponent<AudioSource>().Play();
        GameObject.Find("task_sound").GetComponent<AudioSource>().Play();
    }

    void wall_selection(int i)
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        GameObject.Find("Grid").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        walls.SetActive(false);
        // With an i of 2, this stores 2, tints the particles with clr[1] and sets sprite w2 on the
        // object w2.
        GameManager.Instance.walls_color = i;
        GameObject.Find("sprayParticles").GetComponent<ParticleSystem>().startColor = clr[i-1];
        GameObject.Find("w2").GetComponent<tk2dSprite>().SetSprite("w" + i);
        calling_spray();
    }

    void window_selection(int i)
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        GameObject.Find("Grid").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        windows.SetActive(false);
        GameManager.Instance.windows_color = i;
        GameObject.Find("sprayParticles").GetComponent<ParticleSystem>().startColor = clr[i-1];
        GameObject.Find("d2").GetComponent<tk2dSprite>().SetSprite("d" + i);
        calling_spray();
    }

    void calling_spray()
    {
        // selection_check decides which stored colour names the spray sprite and which target
        // collider, d2 or w2, is enabled.
        if (GameManager.Instance.selection_check == true)
        {
            GameObject.Find("spray").GetComponent<tk2dSprite>().SetSprite("s" + GameManager.Instance.windows_color);
            GameObject.Find("d2").GetComponent<BoxCollider>().enabled = true;
        }
        else if( GameManager.Instance.selection_check == false)
        {
             GameObject.Find("spray").GetComponent<tk2dSprite>().SetSprite("s" + GameManager.Instance.walls_color);
             GameObject.Find("w2").GetComponent<BoxCollider>().enabled = true;
        }
        iTween.MoveTo(GameObject.Find("spray"), iTween.Hash("x", -1.2f, "y", -1.2f, "time", 1f, "easetype", iTween.EaseType.linear,
                      "oncomplete", "adding_drag", "oncompletetarget", this.gameObject));
    }

    void adding_drag()
    {
        GameObject.Find("spray").AddComponent<S4_drag>();
        // Enabling the collider after S4_drag is added lets the pointer pick up the spray.
        GameObject.Find("spray").GetComponent<BoxCollider>().enabled = true;
    }

    public void calling_back()
    {
        playing();
        GameObject.Find("btn1").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("btn2").GetComponent<tk2dButton>().enabled = true;
        iTween.Resume(GameObject.Find("btn1"));
        iTween.Resume(GameObject.Find("btn2"));
        // The spray leaves to y -3.5, and calling_next then checks whether both choices are made.
        iTween.MoveTo(GameObject.Find("spray"), iTween.Hash("x", -1.2f, "y", -3.5f, "time", 1f, "easetype", iTween.EaseType.linear,
                      "oncomplete", "calling_next", "oncompletetarget", this.gameObject));
    }

    void calling_next()
    {
        // Both indices must be set. With walls_color 2 and windows_color 0, the next control stays
        // hidden.
        if (GameManager.Instance.walls_color > 0 && GameManager.Instance.windows_color > 0)
        {
            iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 4f, "y", -2.38f, "time",1f, "easetype", iTween.EaseType.easeOutBounce,
                          "oncomplete", string.Empty, "oncompletetarget", this.gameObject));;
        }
    }
    void next()
    {
        // Application.LoadLevel loads by name, so S7 must be in the build's scene list.
        Application.LoadLevel("S7");
    }
    void Update()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }
}
