/*
 * Paints this part while the spray tip overlaps it: sound and particles run while the tip is
 * inside, the sprite's alpha rises on each stay, and at full alpha the spray is finished and the
 * S5 script is told.
 */
using UnityEngine;

public class S5_collision : MonoBehaviour
{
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
            if (!(gameObject.GetComponent<tk2dSprite>().color.a >= 1))
            {
                // Each stay call adds 0.01, so from alpha 0 it takes about a hundred calls to
                // reach 1.
                this.gameObject.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, gameObject.GetComponent<tk2dSprite>().color.a + 0.01f);
            }
            else
            {
                // Both colliders are disabled below, which sends no OnTriggerExit, so the effects
                // are stopped here.
                GameObject.Find("spraySound").GetComponent<AudioSource>().Stop();
                GameObject.Find("sprayParticles").GetComponent<ParticleSystem>().Stop();
                Destroy(GameObject.Find("spray").GetComponent<S4_drag>());
                GameObject.Find("spray").GetComponent<BoxCollider>().enabled = false;
                gameObject.GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("S5").GetComponent<S5>().calling_back();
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
