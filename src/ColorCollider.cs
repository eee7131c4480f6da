/*
 * Dyes hair and beard while the HairDyer is dragged over them. Each hit on a "HairColor" or
 * "BeardColor" collider raises that sprite's alpha by 0.1 and lowers the matching original
 * sprite's alpha by 0.1, so the dyed look fades in over the original. Once both parts are fully
 * opaque, the coroutine parks the dyer and waits two seconds. It then plays the spiral particles,
 * swaps the cutting table out for the spa table and shows Indicator01.
 */
using System.Collections;
using UnityEngine;

public class ColorCollider : MonoBehaviour
{

	/// <summary>
	/// Each flag starts false and is only ever set true here, so a part counts as done once and
	/// stays done.
	/// </summary>
	bool HairColorValue, BeardColorValue;

	IEnumerator OnTriggerEnter (Collider col)
	{
		if (gameObject.name == "HairDyer") {
			if (col.gameObject.tag == "HairColor") {
				GameObject.Find ("hair brush").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Indicator06").GetComponent <SpriteRenderer> ().enabled = false;

                Debug.Log ("Dyer Colliding!!");
				// Alpha rises only while it is below 1. The flag is set by the first hit that
				// finds alpha already at 1 or more, one hit after the fade ends; for example, a
				// sprite at 0.9 needs one hit to reach 1 and a second to set the flag.
				if (col.gameObject.GetComponent <SpriteRenderer> ().color.a < 1f) {
					// Writing 1, 1, 1 as the colour channels keeps the sprite untinted white, so
					// only its alpha changes.
					col.gameObject.GetComponent <SpriteRenderer> ().color = new Color (1f, 1f, 1f, 
                        col.gameObject.GetComponent <SpriteRenderer> ().color.a + .1f);
                    GameObject.Find("Hairs-orignal (1)").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 
                        GameObject.Find("Hairs-orignal (1)").GetComponent <SpriteRenderer>().color.a - .1f);
				}
				else{
					HairColorValue = true;
				}
			} else if (col.gameObject.tag == "BeardColor") {
				GameObject.Find ("hair brush").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Indicator06").GetComponent <SpriteRenderer> ().enabled = false;

				Debug.Log ("Dyer Colliding!!");
				if (col.gameObject.GetComponent <SpriteRenderer> ().color.a < 1f) {
					col.gameObject.GetComponent <SpriteRenderer> ().color = new Color (1f, 1f, 1f, 
						col.gameObject.GetComponent <SpriteRenderer> ().color.a + .1f);
                    GameObject.Find("Beard-orignal (1)").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 
                        GameObject.Find("Beard-orignal (1)").GetComponent <SpriteRenderer>().color.a - .1f);
				}
				else{
					BeardColorValue = true;
				}
			}

			// This runs after every hit of either tag, so the finishing steps start on the hit
			// that sets the second flag.
			if (HairColorValue && BeardColorValue) {
			 	Destroy (gameObject.GetComponent<Drag> ());
                iTween.MoveTo(gameObject, iTween.Hash("x", 2.93f, "y", .69f, "islocal", true,"easeType", iTween.EaseType.linear, "time", 2f));
                yield return new WaitForSeconds (2f);
				GameObject.Find ("Spiralparticle").GetComponent<ParticleSystem> ().Play ();
                // The cutting table slides left to x -9 while the spa table slides to x 0, both
                // over two seconds.
                iTween.MoveTo(GameObject.Find("TableCuttingItems"), iTween.Hash("x", -9f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 2f));
                iTween.MoveTo(GameObject.Find("TableSpaItems"), iTween.Hash("x", 0f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 2f));
				GameObject.Find ("Indicator01").GetComponent <SpriteRenderer> ().enabled = true;
			 }

		}

	}

}
