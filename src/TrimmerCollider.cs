/*
 * Counts beard patches cut by the trimmer and runs the finishing step after the last one. Each
 * OnTriggerEnter with a patch tagged Ch01BeardMask, Ch02BeardMask or Ch03BeardMask hides
 * Indicator04, plays the cutting sound and particles, enables the patch's SpriteMask and disables
 * its BoxCollider. OnTriggerExit stops the sound and particles again. All three tags share one
 * BeardCount, so it makes no difference which character's patches are being cut.
 */
using UnityEngine;

/// <summary>
/// Beard trimming. Each touched beard patch of the active character is trimmed once; after the
/// 23rd the trimmer stops and the blower opens.
/// </summary>
public class TrimmerCollider : MonoBehaviour
{
    public GameObject[] _BeardMask01;
    public GameObject[] _BeardMask02;
    public GameObject[] _BeardMask03;
    /// <summary>
    /// Counts patches cut so far. Patch 1 runs at 0 and leaves 1, and patch 23 runs at 22, triggers
    /// the finish and leaves 23. After that the &lt;= 22 test fails and touches only hide
    /// Indicator04.
    /// </summary>
    int BeardCount = 0;
	
	void Start ()
    {
    }

	
	void Update ()
    {
        
    }

    void OnTriggerEnter(Collider col)
    {
        // Only an object named Trimmer cuts. With any other name, both trigger handlers do
        // nothing.
        if (gameObject.name == "Trimmer")
        {
            if (col.gameObject.tag == "Ch01BeardMask")
            {
                // Indicator04 is hidden on every touch of a patch, even after the count is
                // reached.
                GameObject.Find("Indicator04").GetComponent<SpriteRenderer>().enabled = false;
                Debug.Log("CollidingBeard");
                if (BeardCount <= 22)
                {
                    GameObject.Find("cutting").GetComponent<AudioSource>().Play();
                    GameObject.Find("TrimmerParticle").GetComponent<ParticleSystem>().Play();
                    col.gameObject.GetComponent<SpriteMask>().enabled = true;
                    // Turning off the patch's collider stops it from triggering again, so each
                    // patch adds to BeardCount once.
                    col.gameObject.GetComponent<BoxCollider>().enabled = false;
                    // Runs on the last patch (count 22). Removing Drag stops the player moving the
                    // trimmer, it eases back to local (0, 0.5), and the Blower becomes touchable.
                    if (BeardCount >= 22)
                    {
                        GameObject.Find("TrimmerParticle").GetComponent<ParticleSystem>().Stop();
                        Destroy(gameObject.GetComponent<Drag>());
                        
                        iTween.MoveTo(gameObject, iTween.Hash("x", 0.0f, "y", 0.5f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1.0f));
                        GameObject.Find("Blower").GetComponent<BoxCollider>().enabled = true;
                        GameObject.Find("Indicator05").GetComponent<SpriteRenderer>().enabled = true; 
                        // Prints 22 here, and then 23 after the increment below.
                        print(BeardCount);
                    }
                    BeardCount++;
                    print(BeardCount);
                }
            }

        
            // These are separate ifs, but a collider carries a single tag, so at most one of the
            // three blocks runs per trigger.
            if (col.gameObject.tag == "Ch02BeardMask")
            {
                GameObject.Find("Indicator04").GetComponent<SpriteRenderer>().enabled = false;
                Debug.Log("CollidingBeard2");
                if (BeardCount <= 22)
                {
                    GameObject.Find("cutting").GetComponent<AudioSource>().Play();
                    GameObject.Find("TrimmerParticle").GetComponent<ParticleSystem>().Play();
                    col.gameObject.GetComponent<SpriteMask>().enabled = true;
                    col.gameObject.GetComponent<BoxCollider>().enabled = false;
                    // Same finishing step as for Ch01 patches: the patch handled at count 22 ends
                    // trimming whichever character is shown.
                    if (BeardCount >= 22)
                    {
                        GameObject.Find("TrimmerParticle").GetComponent<ParticleSystem>().Stop();
                        Destroy(gameObject.GetComponent<Drag>());
                        
                        iTween.MoveTo(gameObject, iTween.Hash("x", 0.0f, "y", 0.5f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1.0f));
                        GameObject.Find("Blower").GetComponent<BoxCollider>().enabled = true; 
                        GameObject.Find("Indicator05").GetComponent<SpriteRenderer>().enabled = true; 
                        print(BeardCount);
                    }
                    BeardCount++;
                    print(BeardCount);   
                }
            }

            if (col.gameObject.tag == "Ch03BeardMask")
            {
                GameObject.Find("Indicator04").GetComponent<SpriteRenderer>().enabled = false;
                Debug.Log("CollidingBeard2");
                if (BeardCount <= 22)
                {
                    GameObject.Find("cutting").GetComponent<AudioSource>().Play();
                    GameObject.Find("TrimmerParticle").GetComponent<ParticleSystem>().Play();
                    col.gameObject.GetComponent<SpriteMask>().enabled = true;
                    col.gameObject.GetComponent<BoxCollider>().enabled = false;
                    // Third character's patches share the same count and end the same way at 22.
                    if (BeardCount >= 22)
                    {
                        GameObject.Find("TrimmerParticle").GetComponent<ParticleSystem>().Stop();
                        Destroy(gameObject.GetComponent<Drag>());
                        
                        iTween.MoveTo(gameObject, iTween.Hash("x", 0.0f, "y", 0.5f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1.0f));
                        GameObject.Find("Blower").GetComponent<BoxCollider>().enabled = true;
                        GameObject.Find("Indicator05").GetComponent<SpriteRenderer>().enabled = true;
                        print(BeardCount);
                    }
                    BeardCount++;
                    print(BeardCount);
                }
            }
        }
    }

    /// <summary>
    /// Stopping on exit keeps the cutting sound and particles running only while the trimmer
    /// overlaps a patch.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (gameObject.name == "Trimmer")
        {
            if (other.gameObject.tag == "Ch01BeardMask")
            {
                GameObject.Find("cutting").GetComponent<AudioSource>().Stop();
                GameObject.Find("TrimmerParticle").GetComponent<ParticleSystem>().Stop();
            }

            
            if (other.gameObject.tag == "Ch02BeardMask")
            {
                GameObject.Find("cutting").GetComponent<AudioSource>().Stop();
                GameObject.Find("TrimmerParticle").GetComponent<ParticleSystem>().Stop();
            }

            if (other.gameObject.tag == "Ch03BeardMask")
            {
                GameObject.Find("cutting").GetComponent<AudioSource>().Stop();
                GameObject.Find("TrimmerParticle").GetComponent<ParticleSystem>().Stop();
            }
        }
    }
}
