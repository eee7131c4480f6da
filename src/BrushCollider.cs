/*
 * Moves a face mask from its drops onto the face while the masking brush rubs them: each physics
 * step of overlap takes 0.01 alpha from the mud, mint or black drops sprite and adds it to the
 * matching mask sprite. While this runs, the Eyes-Close sprite shows and the Next Scene animator
 * is paused. When the drops reach zero, the brush loses its Drag, slides aside, and re-enables
 * that animator and the Cicumber-Popup button.
 */
using UnityEngine;

public class BrushCollider : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	/// <summary>
	/// Runs on every physics step while the brush overlaps a trigger, so the alpha changes below
	/// build up over the contact time rather than per touch.
	/// </summary>
	private void OnTriggerStay(Collider col)
	{
		Debug.Log(col.name);
		// Only the object named MaskingBrush reacts, so this component does nothing on any other
		// object it is attached to.
		if (gameObject.name == "MaskingBrush")
		{
			if (col.tag == "MudDrops")
			{
				GameObject.Find("Indicator07").GetComponent<SpriteRenderer>().enabled = false;
				// Alpha above zero means drops remain; starting at alpha 1, about 100 overlapping
				// steps pass before this test fails and the completion branch runs.
				if (col.gameObject.GetComponent<SpriteRenderer>().color.a > 0f)
				{
					GameObject.Find("Next Scene").GetComponent<Animator>().enabled = false;
					GameObject.Find("Eyes-Close").GetComponent<SpriteRenderer>().enabled = true;
					// The colour is rebuilt with white RGB, so only alpha carries state; with
					// drops at 1 and mask at 0, after 30 steps the drops are near 0.7 and the mask
					// near 0.3.
					col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.01f);
					GameObject.Find("Mud-mask").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("Mud-mask").GetComponent<SpriteRenderer>().color.a + 0.01f);
				}
				else
				{
					// Removing Drag stops the player moving the brush, then iTween slides it to
					// local x 6 over one second, leaving y and z as they are.
					Destroy(gameObject.GetComponent<Drag>());
					iTween.MoveTo(gameObject, iTween.Hash(new object[]
					{
						"x",
						6f,
						"islocal",
						true,
						"easeType",
						iTween.EaseType.linear,
						"time",
						1f
					}));
					GameObject.Find("Cicumber-Popup").GetComponent<tk2dButton>().enabled = true;
					GameObject.Find("Cicumber-Popup").GetComponent<Animator>().enabled = true;
					// Disabling the drops' BoxCollider ends the trigger contact with them.
					col.gameObject.GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("Next Scene").GetComponent<Animator>().enabled = true;
					GameObject.Find("Eyes-Close").GetComponent<SpriteRenderer>().enabled = false;
				}
			}
			if (col.tag == "MintDrops")
			{
				GameObject.Find("Indicator07").GetComponent<SpriteRenderer>().enabled = false;
				if (col.gameObject.GetComponent<SpriteRenderer>().color.a > 0f)
				{
					GameObject.Find("Next Scene").GetComponent<Animator>().enabled = false;
					GameObject.Find("Eyes-Close").GetComponent<SpriteRenderer>().enabled = true;
					col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.01f);
					GameObject.Find("Mint-mask").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("Mint-mask").GetComponent<SpriteRenderer>().color.a + 0.01f);
				}
				else
				{
					Destroy(gameObject.GetComponent<Drag>());
					iTween.MoveTo(gameObject, iTween.Hash(new object[]
					{
						"x",
						6f,
						"islocal",
						true,
						"easeType",
						iTween.EaseType.linear,
						"time",
						1f
					}));
					GameObject.Find("Cicumber-Popup").GetComponent<tk2dButton>().enabled = true;
					GameObject.Find("Cicumber-Popup").GetComponent<Animator>().enabled = true;
					GameObject.Find("Next Scene").GetComponent<Animator>().enabled = true;
					GameObject.Find("Eyes-Close").GetComponent<SpriteRenderer>().enabled = false;
					col.gameObject.GetComponent<BoxCollider>().enabled = false;
				}
			}
			if (col.tag == "BlackDrops")
			{
				GameObject.Find("Indicator07").GetComponent<SpriteRenderer>().enabled = false;
				if (col.gameObject.GetComponent<SpriteRenderer>().color.a > 0f)
				{
					GameObject.Find("Next Scene").GetComponent<Animator>().enabled = false;
					GameObject.Find("Eyes-Close").GetComponent<SpriteRenderer>().enabled = true;
					col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.01f);
					GameObject.Find("Black-mask").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("Black-mask").GetComponent<SpriteRenderer>().color.a + 0.01f);
				}
				else
				{
					Destroy(gameObject.GetComponent<Drag>());
					iTween.MoveTo(gameObject, iTween.Hash(new object[]
					{
						"x",
						6f,
						"islocal",
						true,
						"easeType",
						iTween.EaseType.linear,
						"time",
						1f
					}));
					GameObject.Find("Cicumber-Popup").GetComponent<tk2dButton>().enabled = true;
					GameObject.Find("Cicumber-Popup").GetComponent<Animator>().enabled = true;
					col.gameObject.GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("Next Scene").GetComponent<Animator>().enabled = true;
					GameObject.Find("Eyes-Close").GetComponent<SpriteRenderer>().enabled = false;
				}
			}
		}
	}

	private bool colorComplete1;

	private bool colorComplete2;

	private bool colorComplete3;
}
