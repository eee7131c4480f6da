/*
 * Mirrors the mint-mask table for mud: while the table overlaps the mud drops it shows NewMudMask
 * and fills the drops' alpha by 0.01 per physics step, swapping back to OldMudMask on exit. The
 * one-time handoff gives the masking brush the MudBrush sprite and slides the table to local
 * (-2.64, -2.3) and the brush to local x 1.5. It also enables the brush and Mud-mask colliders so
 * the brush can start moving the mask onto the face.
 */
using UnityEngine;

public class MudMaskCollider : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerStay(Collider col)
	{
		if (gameObject.name == "TableMudMask" && col.gameObject.tag == "MudDrops")
		{
			GameObject.Find("Indicator02").GetComponent<SpriteRenderer>().enabled = false;
			gameObject.GetComponent<SpriteRenderer>().sprite = NewMudMask;
			// Only alpha below 1 keeps filling; once it reaches 1 the handoff below runs once, while
			// the table still has its Drag.
			if (col.gameObject.GetComponent<SpriteRenderer>().color.a < 1f)
			{
				// Drops starting at alpha 0 need about 100 overlapping steps to reach 1 and pass
				// to the handoff.
				col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, col.gameObject.GetComponent<SpriteRenderer>().color.a + 0.01f);
				return;
			}
			if (!gameObject.GetComponent<Drag>())
			{
				return;
			}
			Destroy(gameObject.GetComponent<Drag>());
			GameObject.Find("MaskingBrush").GetComponent<SpriteRenderer>().sprite = MudBrush;
			GameObject.Find("Indicator07").GetComponent<SpriteRenderer>().enabled = true;
			iTween.MoveTo(gameObject, iTween.Hash(new object[]
			{
				"x",
				-2.64f,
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
			GameObject.Find("Mud-mask").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("Indicator07").GetComponent<SpriteRenderer>().enabled = true;
		}
	}

	private void OnTriggerExit(Collider other)
	{
		if (gameObject.name == "TableMudMask" && other.gameObject.tag == "MudDrops")
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = OldMudMask;
		}
	}

	public Sprite NewMudMask;

	public Sprite OldMudMask;

	public Sprite MudBrush;

	private bool MudDrop;
}
