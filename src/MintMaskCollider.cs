/*
 * Fills the mint drops from the mint-mask table: during overlap the table shows NewMintMask, the
 * shower particles stop, and the drops' alpha climbs 0.01 per physics step, with OldMintMask
 * restored on exit. At full alpha the table hands over once: the masking brush gets the MintBrush
 * sprite, slides to local x 1.5, and has its collider and Indicator07 switched on.
 */
using UnityEngine;

public class MintMaskCollider : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerStay(Collider col)
	{
		if (gameObject.name == "TableMintMask" && col.gameObject.tag == "MintDrops")
		{
			GameObject.Find("Indicator03").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Stop();
			gameObject.GetComponent<SpriteRenderer>().sprite = NewMintMask;
			if (col.gameObject.GetComponent<SpriteRenderer>().color.a < 1f)
			{
				col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, col.gameObject.GetComponent<SpriteRenderer>().color.a + 0.01f);
				return;
			}
			// The handoff depends on the Drag component still being present, so it runs only on
			// the first step at full alpha; every later step returns here.
			if (!gameObject.GetComponent<Drag>())
			{
				return;
			}
			Destroy(gameObject.GetComponent<Drag>());
			GameObject.Find("MaskingBrush").GetComponent<SpriteRenderer>().sprite = MintBrush;
			iTween.MoveTo(gameObject, iTween.Hash(new object[]
			{
				"x",
				-1.82f,
				"y",
				-2.3f,
				"islocal",
				true,
				"easeType",
				iTween.EaseType.linear,
				"time",
				1f
			}));
			iTween.MoveTo(GameObject.Find("MaskingBrush"), iTween.Hash(new object[]
			{
				"x",
				1.5f,
				"islocal",
				true,
				"easeType",
				iTween.EaseType.linear,
				"time",
				1f
			}));
			GameObject.Find("MaskingBrush").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("Indicator07").GetComponent<SpriteRenderer>().enabled = true;
		}
	}

	private void OnTriggerExit(Collider other)
	{
		if (gameObject.name == "TableMintMask" && other.gameObject.tag == "MintDrops")
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = OldMintMask;
		}
	}

	public Sprite NewMintMask;

	public Sprite OldMintMask;

	public Sprite MintBrush;
}
