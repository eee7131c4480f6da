/*
 * While an object tagged BlackDrops stays inside the trigger of the object named TableBlackMask,
 * this shows the applied-mask sprite and fades the drops in by 0.01 alpha per physics step. Once
 * they are fully opaque, it finishes the masking step: it moves the mask and the brush aside and
 * opens the brush for use. Leaving the trigger puts the old sprite back.
 */
using UnityEngine;


public class BlackMaskCollider : MonoBehaviour
{

    public Sprite NewBlackMask;
    public Sprite OldBlackMask;
    public Sprite BlackBrush;

    void Start()
    {

    }

    void Update()
    {

    }

    /// <summary>
    /// Unity calls this once per physics step for each overlapping collider, so the fade speed
    /// follows the fixed timestep; drops starting at alpha 0 need about 100 stays to reach 1.
    /// </summary>
    void OnTriggerStay(Collider col)
    {
        if (gameObject.name == "TableBlackMask")
        {
            if (col.gameObject.tag == "BlackDrops")
            {
                GameObject.Find("Indicator03").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Stop();
                gameObject.GetComponent<SpriteRenderer>().sprite = NewBlackMask;
                if (col.gameObject.GetComponent<SpriteRenderer>().color.a < 1)
                {
                    // Setting the colour this way also resets the drops' RGB to white; only alpha
                    // carries progress.
                    col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, col.gameObject.GetComponent<SpriteRenderer>().color.a + 0.01F);
                }
                else if (gameObject.GetComponent<Drag>())
                {
                    // Removing Drag stops further dragging after the mask is done, and keeps later
                    // stays out of this finishing branch.
                    Destroy(gameObject.GetComponent<Drag>());
                    // The brush sprite changes only on the finishing stay, which the Drag check
                    // limits to the first time alpha is at 1.
                    GameObject.Find("MaskingBrush").GetComponent<SpriteRenderer>().sprite = BlackBrush;
                    iTween.MoveTo(gameObject, iTween.Hash("x", -1.02f, "y", -2.3f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f));
                    iTween.MoveTo(GameObject.Find("MaskingBrush"), iTween.Hash("x", 1.5f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f));

                    //Enable MaskingBrush
                    GameObject.Find("MaskingBrush").GetComponent<BoxCollider>().enabled = true;

                    GameObject.Find("Indicator07").GetComponent<SpriteRenderer>().enabled = true;


                }

            }
        }

    }


    /// <summary>
    /// No check on Drag or alpha here, so exiting after the step is finished also reverts to
    /// OldBlackMask.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (gameObject.name == "TableBlackMask")
        {
            if (other.gameObject.tag == "BlackDrops")
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = OldBlackMask;
            }

        }
    }
}
