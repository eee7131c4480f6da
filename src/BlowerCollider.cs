/*
 * Runs a timed blower step when the object named "Blower" enters a trigger tagged "HairColor": it
 * plays the wind sound, hides Indicator05 and runs the steam particles for five seconds. Two
 * seconds later it hands over to the dyer step by enabling the HairDyer collider and showing
 * Indicator06.
 */
using System.Collections;
using UnityEngine;

public class BlowerCollider : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()
	{
		

	}

	IEnumerator OnTriggerEnter (Collider col)
	{
		if (gameObject.name == "Blower") {
			if (col.gameObject.tag == "HairColor") {
				GameObject.Find ("Wind").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Indicator05").GetComponent <SpriteRenderer> ().enabled = false;
				GameObject.Find ("SteamerParticle").GetComponent<ParticleSystem> ().Play (); 
				yield return new WaitForSeconds (5f);
				GameObject.Find ("SteamerParticle").GetComponent<ParticleSystem> ().Stop ();
				yield return new WaitForSeconds (2f);
				// Removing Drag stops the player picking the blower up again, so the MoveTo below
				// decides where it rests.
				Destroy (gameObject.GetComponent<Drag> ());

				iTween.MoveTo (gameObject, iTween.Hash ("x", 1.2f, "y", .5f, "islocal", true,"easeType", iTween.EaseType.linear, "time", 1f));

				GameObject.Find ("HairDyer").GetComponent<BoxCollider>().enabled =true;
				GameObject.Find ("Indicator06").GetComponent <SpriteRenderer> ().enabled = true;
			}
		}

	}

}
