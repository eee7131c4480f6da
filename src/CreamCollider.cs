/*
 * Lets the cream brush paint in the face-whitening layer: each physics step of overlap raises that
 * sprite's alpha by 0.01, and once it is opaque the brush loses its Drag, moves to local (0.135,
 * 0.643) and the object named next slides to local x 3.35.
 */
using UnityEngine;

public class CreamCollider : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerStay(Collider col)
	{
		if (gameObject.name == "CreamBrush" && col.gameObject.tag == "FaceWhitning")
		{
			GameObject.Find("Indicator08").GetComponent<SpriteRenderer>().enabled = false;
			if (col.gameObject.GetComponent<SpriteRenderer>().color.a < 1f)
			{
				col.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, col.gameObject.GetComponent<SpriteRenderer>().color.a + 0.01f);
			}
			else
			{
				Destroy(gameObject.GetComponent<Drag>());
				iTween.MoveTo(gameObject, iTween.Hash(new object[]
				{
					"x",
					0.135f,
					"y",
					0.643f,
					"islocal",
					true,
					"easeType",
					iTween.EaseType.linear,
					"time",
					1f
				}));
				iTween.MoveTo(GameObject.Find("next"), iTween.Hash(new object[]
				{
					"x",
					3.35f,
					"islocal",
					true,
					"easeType",
					iTween.EaseType.linear,
					"time",
					1f
				}));
			}
		}
	}
}
