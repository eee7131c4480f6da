/*
 * Removes pimples by tapping: each time the remover enters a Pimples trigger it plays a hit
 * particle and a sound and lowers that pimple's alpha by 0.1, so a pimple at alpha 1 fades over
 * about ten entries. An entry that finds the pimple already at zero removes the remover's Drag,
 * returns it to local (-3.88, -2.8) and enables the mud drops, the mud table collider and
 * Indicator02.
 */
using UnityEngine;

public class PimpleRemoverCollider : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider col)
	{
		if (gameObject.name == "Pimple_Remover" && col.gameObject.tag == "Pimples")
		{
			GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
			GameObject.Find("pimple removing").GetComponent<AudioSource>().Play();
			GameObject.Find("Indicator01").GetComponent<SpriteRenderer>().enabled = false;
			Debug.Log("Pimple Remover");
			if (col.gameObject.GetComponent<SpriteRenderer>().color.a > 0f)
			{
				col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.1f);
				return;
			}
			Destroy(gameObject.GetComponent<Drag>());
			iTween.MoveTo(gameObject, iTween.Hash(new object[]
			{
				"x",
				-3.88f,
				"y",
				-2.8f,
				"islocal",
				true,
				"easeType",
				iTween.EaseType.linear,
				"time",
				1f
			}));
			GameObject.Find("Mud Drops").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("TableMudMask").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("Indicator02").GetComponent<SpriteRenderer>().enabled = true;
		}
	}
}
