/*
 * Applies face wash at the table: while the face-wash object overlaps the table, the table shows
 * NewFacewash and the face wash's alpha rises 0.01 per physics step, and on exit the table reverts
 * to OldFacewash. Once the face wash is opaque, the table loses its Drag and moves to local (2.59,
 * -2.192), the CreamBrush collider is switched on and the Shower slides to local (2, -2).
 */
using UnityEngine;

public class FaceWashCollider : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerStay(Collider col)
	{
		if (gameObject.name == "TableFaceWash" && col.gameObject.tag == "FaceWash")
		{
			GameObject.Find("Indicator06").GetComponent<SpriteRenderer>().enabled = false;
			gameObject.GetComponent<SpriteRenderer>().sprite = NewFacewash;
			if (col.gameObject.GetComponent<SpriteRenderer>().color.a < 1f)
			{
				col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, col.gameObject.GetComponent<SpriteRenderer>().color.a + 0.01f);
				return;
			}
			Destroy(gameObject.GetComponent<Drag>());
			iTween.MoveTo(gameObject, iTween.Hash(new object[]
			{
				"x",
				2.59f,
				"y",
				-2.192f,
				"islocal",
				true,
				"easeType",
				iTween.EaseType.linear,
				"time",
				1f
			}));
			GameObject.Find("CreamBrush").GetComponent<BoxCollider>().enabled = true;
			iTween.MoveTo(GameObject.Find("Shower"), iTween.Hash(new object[]
			{
				"x",
				2f,
				"y",
				-2f,
				"islocal",
				true,
				"easeType",
				iTween.EaseType.linear,
				"time",
				1f
			}));
		}
	}

	private void OnTriggerExit(Collider other)
	{
		if (gameObject.name == "TableFaceWash" && other.gameObject.tag == "FaceWash")
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = OldFacewash;
		}
	}

	public Sprite NewFacewash;

	public Sprite OldFacewash;
}
