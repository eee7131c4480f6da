/*
 * Combs wet hair when the object named "Comb" enters a "HairColor" trigger. Each hit lowers the
 * alpha of both "watar-1" and "rough-Hair" by 0.1. Once the water is gone, the comb is parked and
 * the Scissor collider and Indicator03 are enabled for the next step.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CombCollider : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		
	}

	// Update is called once per frame
	void Update ()
	{
       
	}

	void OnTriggerEnter (Collider col)
	{
		if (gameObject.name == "Comb") {
			if (col.gameObject.tag == "HairColor") {
				GameObject.Find ("Indicator02").GetComponent <SpriteRenderer> ().enabled = false;
				// Only the water's alpha decides completion, and rough-Hair fades in step with it.
				// From 0.3, about three hits bring the water to 0, and the next hit runs the else
				// branch.
				if (GameObject.Find ("watar-1").GetComponent <SpriteRenderer> ().color.a > 0f) {
					GameObject.Find ("watar-1").GetComponent <SpriteRenderer> ().color = new Color (1f, 1f, 1f, 
						GameObject.Find ("watar-1").GetComponent <SpriteRenderer> ().color.a - .1f);

					GameObject.Find ("rough-Hair").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 
						GameObject.Find ("rough-Hair").GetComponent <SpriteRenderer> ().color.a - .1f);
				} else {
                    
					// Removing Drag ends dragging, so the comb stays where the MoveTo below puts
					// it.
					Destroy (gameObject.GetComponent<Drag> ());
					iTween.MoveTo (gameObject, iTween.Hash ("x", -2.66f, "y", 0.2f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f));
					GameObject.Find ("Scissor").GetComponent<BoxCollider>().enabled =true;
					GameObject.Find ("Indicator03").GetComponent <SpriteRenderer> ().enabled = true;

				}


			}

		}
	}

}
