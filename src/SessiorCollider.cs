/*
 * On each trigger entry of the object named Scissor into a collider tagged Ch01HairMask,
 * Ch02HairMask or Ch03HairMask, this plays the cutting sound, particles and animation. It reveals
 * that piece and turns off its collider so it cannot count twice. One counter covers all three
 * tags. On the entry that reaches the last mask, it stops the scissors and parks them, enables the
 * trimmer and its indicator. Exiting any of those colliders stops the sound, particles and
 * animation.
 */
using UnityEngine;

/// <summary>
/// Each scissor entry into a hair-mask collider reveals that one of the 35 sprite masks for the
/// active character; after the 35th the scissors stop and the trimmer opens.
/// </summary>
public class SessiorCollider : MonoBehaviour
{
    public GameObject[] _Mask;
    public GameObject[] _Mask2;
    public GameObject[] _Mask3;
    /// <summary>
    /// Starts at 0 and only grows; after the 35th reveal it is 35, so the reveal block is skipped
    /// from then on.
    /// </summary>
    int counter;
    void Start()
    {

    }

    void Update()
    {

    }


    void OnTriggerEnter(Collider col)
    {
        if (transform.name == "Scissor")
        {
            if (col.gameObject.tag == "Ch01HairMask")
            {
                GameObject.Find("hair remove - peeling").GetComponent<AudioSource>().Play();
                GameObject.Find("Indicator03").GetComponent<SpriteRenderer>().enabled = false;
                // The animation and the rotation back to 0 run on every entry, even after the
                // 35th, because they sit before the counter check.
                gameObject.GetComponent<Animator>().enabled = true;
                iTween.RotateTo(gameObject, iTween.Hash("z", 0f, "islocal", true, "easeType", iTween.EaseType.linear, "time", .5f));
                Debug.Log("Colliding");
                // Counts 0 to 34 reveal a mask, so each character needs 35 hair masks.
                if (counter <= 34)
                {
                    GameObject.Find("HairParticle").GetComponent<ParticleSystem>().Play();
                    col.gameObject.GetComponent<SpriteMask>().enabled = true;
                    // Turning off the piece's BoxCollider keeps the scissors from entering it
                    // again and counting it twice.
                    col.gameObject.GetComponent<BoxCollider>().enabled = false;

                    // This is checked before the increment, so the entry that arrives with counter
                    // at 34 both reveals the last piece and finishes the tool.
                    if (counter >= 34)
                    {
                        GameObject.Find("HairParticle").GetComponent<ParticleSystem>().Stop();
                        // Removing Drag ends dragging of the scissors, so they stay where the
                        // tween parks them.
                        Destroy(gameObject.GetComponent<Drag>());
                        gameObject.GetComponent<Animator>().enabled = false;
                        iTween.MoveTo(gameObject, iTween.Hash("x", -1.37f, "y", 0.837, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f));
                        // Rotating to -90 on z sets the parked scissors on their side.
                        iTween.RotateTo(GameObject.Find("Scissor"), iTween.Hash("z", -90f, "islocal", true, "easeType", iTween.EaseType.linear, "time", .5f));

                        //Enable Trimmer
                        GameObject.Find("Trimmer").GetComponent<BoxCollider>().enabled = true;
                        GameObject.Find("Indicator04").GetComponent<SpriteRenderer>().enabled = true;
                        print("this is Last:" + counter);


                    }
                    counter++;
                    print(counter);


                }

            }
            else if (col.gameObject.tag == "Ch02HairMask")
            {
                // Same flow as Ch01, with the sound played before the counter check.
                GameObject.Find("hair remove - peeling").GetComponent<AudioSource>().Play();
                GameObject.Find("Indicator03").GetComponent<SpriteRenderer>().enabled = false;
                gameObject.GetComponent<Animator>().enabled = true;
                iTween.RotateTo(gameObject, iTween.Hash("z", 0f, "islocal", true, "easeType", iTween.EaseType.linear, "time", .5f));
                Debug.Log("Colliding2");
                if (counter <= 34)
                {
                    GameObject.Find("HairParticle").GetComponent<ParticleSystem>().Play();
                    col.gameObject.GetComponent<SpriteMask>().enabled = true;
                    col.gameObject.GetComponent<BoxCollider>().enabled = false;

                    if (counter >= 34)
                    {
                        GameObject.Find("HairParticle").GetComponent<ParticleSystem>().Stop();
                        Destroy(gameObject.GetComponent<Drag>());
                        gameObject.GetComponent<Animator>().enabled = false;
                        // Here the finishing rotation sets x and y to 0 as well as z to -90.
                        iTween.RotateTo(gameObject, iTween.Hash("x", 0f, "y", 0f, "z", -90f, "islocal", true, "easeType", iTween.EaseType.linear, "time", .5f));

                        iTween.MoveTo(gameObject, iTween.Hash("x", -1.37f, "y", 0.837, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f));

                        GameObject.Find("Trimmer").GetComponent<BoxCollider>().enabled = true;
                        GameObject.Find("Indicator04").GetComponent<SpriteRenderer>().enabled = true;
                        print(counter);

                    }
                    counter++;

                }

            }
            else if (col.gameObject.tag == "Ch03HairMask")
            {
                GameObject.Find("Indicator03").GetComponent<SpriteRenderer>().enabled = false;

                gameObject.GetComponent<Animator>().enabled = true;
                iTween.RotateTo(gameObject, iTween.Hash("z", 0f, "islocal", true, "easeType", iTween.EaseType.linear, "time", .5f));
                Debug.Log("Colliding3");
                if (counter <= 34)
                {
                    GameObject.Find("HairParticle").GetComponent<ParticleSystem>().Play();
                    // For this tag the sound plays only inside the counter check, so entries after
                    // the 35th reveal are silent, unlike the other two tags.
                    GameObject.Find("hair remove - peeling").GetComponent<AudioSource>().Play();
                    col.gameObject.GetComponent<SpriteMask>().enabled = true;
                    col.gameObject.GetComponent<BoxCollider>().enabled = false;

                    if (counter >= 34)
                    {
                        GameObject.Find("HairParticle").GetComponent<ParticleSystem>().Stop();
                        Destroy(gameObject.GetComponent<Drag>());
                        gameObject.GetComponent<Animator>().enabled = false;
                        iTween.RotateTo(gameObject, iTween.Hash("x", 0f, "y", 0f, "z", -90f, "islocal", true, "easeType", iTween.EaseType.linear, "time", .5f));

                        iTween.MoveTo(gameObject, iTween.Hash("x", -1.37f, "y", 0.837, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f));

                        //Enable Trimmer
                        GameObject.Find("Trimmer").GetComponent<BoxCollider>().enabled = true;
                        GameObject.Find("Indicator04").GetComponent<SpriteRenderer>().enabled = true;
                        print(counter);

                    }
                    counter++;

                }

            }

        }
    }
    /// <summary>
    /// All three tags get the same cleanup, so the feedback started on entry always stops when the
    /// scissors leave a hair piece.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (transform.name == "Scissor")
        {
            if (other.gameObject.tag == "Ch01HairMask")
            {
                GameObject.Find("hair remove - peeling").GetComponent<AudioSource>().Stop();
                GameObject.Find("HairParticle").GetComponent<ParticleSystem>().Stop();
                gameObject.GetComponent<Animator>().enabled = false;
            }
            else if (other.gameObject.tag == "Ch02HairMask")
            {
                GameObject.Find("hair remove - peeling").GetComponent<AudioSource>().Stop();
                GameObject.Find("HairParticle").GetComponent<ParticleSystem>().Stop();
                gameObject.GetComponent<Animator>().enabled = false;
            }
            else if (other.gameObject.tag == "Ch03HairMask")
            {
                GameObject.Find("hair remove - peeling").GetComponent<AudioSource>().Stop();
                GameObject.Find("HairParticle").GetComponent<ParticleSystem>().Stop();
                gameObject.GetComponent<Animator>().enabled = false;
            }

        }

    }
}
