/*
 * Paints a shed part while an object named "tip" is inside its trigger. Entering starts the spray
 * sound and particles, and leaving stops them. Staying raises the part's alpha step by step. Once
 * alpha reaches 1, the spray loses its drag component and both colliders turn off. The part's "_a"
 * sprite then gets the chosen colour, and S8.spray_movement takes over.
 */
using UnityEngine;

public class S8_collision : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.transform.name == "tip")
        {
            GameObject.Find("spraySound").GetComponent<AudioSource>().Play();
            GameObject.Find("sprayParticles").GetComponent<ParticleSystem>().Play();
        }
    }
    void OnTriggerStay(Collider col)
    {
        if (col.transform.name == "tip")
        {
            // Alpha rises 0.01 per call, so starting from 0 it takes about 100 calls; the tint is
            // forced to white while it fades in.
            if (!(gameObject.GetComponent<tk2dSprite>().color.a >= 1))
            {
                this.gameObject.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, gameObject.GetComponent<tk2dSprite>().color.a + 0.01f);



            }
            else
            {
                GameObject.Find("spraySound").GetComponent<AudioSource>().Stop();
                 GameObject.Find("spraySound").GetComponent<AudioSource>().Stop();
                // Removing S8_drag and both colliders stops further dragging and trigger calls, so
                // this branch runs once per part.
                Destroy(GameObject.Find("spray").GetComponent<S8_drag>());
                GameObject.Find("spray").GetComponent<BoxCollider>().enabled = false;
                gameObject.GetComponent<BoxCollider>().enabled = false;
                // The sprite name is this object's name plus the current part's colour, e.g.
                // "roof" with roof_color 3 gives "roof_a" the sprite "roof3".
                if (GameManager.Instance.shed_item == 1)
                {
                    GameObject.Find("" + gameObject.transform.name + "_a").GetComponent<tk2dSprite>().SetSprite("" + gameObject.transform.name + GameManager.Instance.stand_color);
                }
                else if (GameManager.Instance.shed_item == 2)
                {
                    GameObject.Find("" + gameObject.transform.name + "_a").GetComponent<tk2dSprite>().SetSprite("" + gameObject.transform.name + GameManager.Instance.shutter_color);
                }
                else if (GameManager.Instance.shed_item == 3)
                {
                    GameObject.Find("" + gameObject.transform.name + "_a").GetComponent<tk2dSprite>().SetSprite("" + gameObject.transform.name + GameManager.Instance.roof_color);
                }
                else if (GameManager.Instance.shed_item == 4)
                {
                    GameObject.Find("" + gameObject.transform.name + "_a").GetComponent<tk2dSprite>().SetSprite("" + gameObject.transform.name + GameManager.Instance.barrier_color);
                }
                else if (GameManager.Instance.shed_item == 5)
                {
                    GameObject.Find("" + gameObject.transform.name + "_a").GetComponent<tk2dSprite>().SetSprite("" + gameObject.transform.name + GameManager.Instance.piller_color);
                }
                // Alpha goes back to 0, hiding this sprite again.
                this.gameObject.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

                GameObject.Find("S8").GetComponent<S8>().spray_movement();
            }
        }
    }
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.transform.name == "tip")
        {
            GameObject.Find("sprayParticles").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("spraySound").GetComponent<AudioSource>().Stop();
        }

    }
}
