/*
 * While the object named Water-Botle enters a collider tagged HairColor, it plays water sound,
 * particles and animation, and raises the alpha of the "watar-1" sprite by 0.1 per entry. When an
 * entry finds that alpha already at 1, it ends the step: it stops the effects, removes Drag,
 * tweens the bottle away, enables the comb and Indicator02. Exiting the collider stops the sound,
 * particles and animation.
 */
using UnityEngine;

public class ShowerCollider : MonoBehaviour
{

    void Start()
    {

    }

    void Update()
    {

    }


    /// <summary>
    /// Progress is counted in entries rather than time, so from alpha 0 it takes about ten separate
    /// entries to fill the water sprite.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (gameObject.name == "Water-Botle")
        {
            if (col.gameObject.tag == "HairColor")
            {
                // The sound starts on every entry, including the finishing one, which stops it
                // again at once.
                GameObject.Find("shower water").GetComponent<AudioSource>().Play();
                GameObject.Find("Indicator01").GetComponent<SpriteRenderer>().enabled = false;
                if (GameObject.Find("watar-1").GetComponent<SpriteRenderer>().color.a < 1)
                {
                    GameObject.Find("WaterBottleParticle").GetComponent<ParticleSystem>().Play();
                    gameObject.GetComponent<Animator>().enabled = true;
                    // The new colour sets RGB to white, and only alpha is carried forward.
                    GameObject.Find("watar-1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("watar-1").GetComponent<SpriteRenderer>().color.a + 0.1F);
                }
                else
                {
                    GameObject.Find("shower water").GetComponent<AudioSource>().Stop();
                    GameObject.Find("WaterBottleParticle").GetComponent<ParticleSystem>().Stop();
                    // Removing Drag means the bottle can no longer be dragged back in, so this
                    // finishing branch runs only once.
                    Destroy(gameObject.GetComponent<Drag>());
                    gameObject.GetComponent<Animator>().enabled = false;
                    iTween.MoveTo(gameObject, iTween.Hash("x", -4.05f, "y", 0.74f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f));

                    //enable Comb
                    GameObject.Find("Comb").GetComponent<BoxCollider>().enabled = true;
                    GameObject.Find("Indicator02").GetComponent<SpriteRenderer>().enabled = true;

                }

            }
        }
    }

    /// <summary>
    /// This undoes the effects started on entry; it does not lower the water alpha, so progress is
    /// kept across separate dips.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (gameObject.name == "Water-Botle")
        {
            if (other.gameObject.tag == "HairColor")
            {
                GameObject.Find("shower water").GetComponent<AudioSource>().Stop();
                GameObject.Find("WaterBottleParticle").GetComponent<ParticleSystem>().Stop();
                gameObject.GetComponent<Animator>().enabled = false;
            }

        }
    }
}
