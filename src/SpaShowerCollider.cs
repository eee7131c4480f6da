/*
 * Rinses each applied layer with the shower: every time the shower enters an object tagged
 * MudMask, MintMask, BlackMask or FaceWash that still has alpha, it plays the water sound and
 * particles and removes 0.1 alpha, and leaving stops them. The first entry that finds a layer at
 * zero alpha retires the shower and unlocks the next step: mud leads to the mint objects, mint to
 * the black ones, black to the face-wash mask and Btn-Off button, and face wash to Indicator08.
 */
using UnityEngine;

public class SpaShowerCollider : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	/// <summary>
	/// OnTriggerEnter rather than stay means rinsing needs repeated passes; the tag tests are
	/// chained with else-if, so each entry handles one layer only.
	/// </summary>
	private void OnTriggerEnter(Collider col)
	{
		if (gameObject.name == "Shower")
		{
			if (col.gameObject.tag == "MudMask")
			{
				if (col.gameObject.GetComponent<SpriteRenderer>().color.a > 0f)
				{
					GameObject.Find("shower water").GetComponent<AudioSource>().Play();
					GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Play();
					// Only alpha changes, with RGB reset to white; the return skips the completion
					// code until a later entry sees alpha at zero.
					col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.1f);
					return;
				}
				// Removing Drag ends manual control of the shower before iTween moves it to local
				// (2, -6.58) over one second.
				Destroy(gameObject.GetComponent<Drag>());
				GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Stop();
				iTween.MoveTo(gameObject, iTween.Hash(new object[]
				{
					"x",
					2f,
					"y",
					-6.58f,
					"islocal",
					true,
					"easeType",
					iTween.EaseType.linear,
					"time",
					1f
				}));
				GameObject.Find("TableMintMask").GetComponent<BoxCollider>().enabled = true;
				// The rinsed mud layer's collider is switched off so it no longer triggers, while
				// the mint table, mint mask and mint drops colliders are enabled for the next
				// layer.
				GameObject.Find("Mud-mask").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Mint-mask").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("Mint Drops").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("Indicator03").GetComponent<SpriteRenderer>().enabled = true;
				return;
			}
			else if (col.gameObject.tag == "MintMask")
			{
				if (col.gameObject.GetComponent<SpriteRenderer>().color.a > 0f)
				{
					GameObject.Find("shower water").GetComponent<AudioSource>().Play();
					GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Play();
					col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.1f);
					return;
				}
				Destroy(gameObject.GetComponent<Drag>());
				GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Stop();
				iTween.MoveTo(gameObject, iTween.Hash(new object[]
				{
					"x",
					2f,
					"y",
					-6.58f,
					"islocal",
					true,
					"easeType",
					iTween.EaseType.linear,
					"time",
					1f
				}));
				// Same handoff one layer on: the black table, mask and drops become active and the
				// mint mask stops triggering.
				GameObject.Find("TableBlackMask").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("Mint-mask").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Black-mask").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("Black Drops").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("Indicator03").GetComponent<SpriteRenderer>().enabled = true;
				return;
			}
			else if (col.gameObject.tag == "BlackMask")
			{
				if (col.gameObject.GetComponent<SpriteRenderer>().color.a > 0f)
				{
					GameObject.Find("shower water").GetComponent<AudioSource>().Play();
					GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Play();
					col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.1f);
					return;
				}
				Destroy(gameObject.GetComponent<Drag>());
				GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Stop();
				iTween.MoveTo(gameObject, iTween.Hash(new object[]
				{
					"x",
					2f,
					"y",
					-6.58f,
					"islocal",
					true,
					"easeType",
					iTween.EaseType.linear,
					"time",
					1f
				}));
				GameObject.Find("Black-mask").GetComponent<BoxCollider>().enabled = false;
				// After the black layer, the face-wash mask collider and the Btn-Off button and
				// its animator are enabled instead of another table.
				GameObject.Find("Facewash Mask").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("Btn-Off").GetComponent<tk2dButton>().enabled = true;
				GameObject.Find("Btn-Off").GetComponent<Animator>().enabled = true;
				return;
			}
			else if (col.gameObject.tag == "FaceWash")
			{
				if (col.gameObject.GetComponent<SpriteRenderer>().color.a > 0f)
				{
					GameObject.Find("shower water").GetComponent<AudioSource>().Play();
					GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Play();
					col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, col.gameObject.GetComponent<SpriteRenderer>().color.a - 0.1f);
					return;
				}
				Destroy(gameObject.GetComponent<Drag>());
				GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Stop();
				iTween.MoveTo(gameObject, iTween.Hash(new object[]
				{
					"x",
					2f,
					"y",
					-6.58f,
					"islocal",
					true,
					"easeType",
					iTween.EaseType.linear,
					"time",
					1f
				}));
				GameObject.Find("Indicator08").GetComponent<SpriteRenderer>().enabled = true;
			}
		}
	}

	/// <summary>
	/// Every tag branch does the same stop, so leaving any of the four layer objects silences the
	/// water and particles, even partway through a rinse.
	/// </summary>
	private void OnTriggerExit(Collider other)
	{
		if (gameObject.name == "Shower")
		{
			if (other.gameObject.tag == "MudMask")
			{
				GameObject.Find("shower water").GetComponent<AudioSource>().Stop();
				GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Stop();
				return;
			}
			if (other.gameObject.tag == "MintMask")
			{
				GameObject.Find("shower water").GetComponent<AudioSource>().Stop();
				GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Stop();
				return;
			}
			if (other.gameObject.tag == "BlackMask")
			{
				GameObject.Find("shower water").GetComponent<AudioSource>().Stop();
				GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Stop();
				return;
			}
			if (other.gameObject.tag == "FaceWash")
			{
				GameObject.Find("shower water").GetComponent<AudioSource>().Stop();
				GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Stop();
			}
		}
	}
}
