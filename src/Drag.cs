/*
 * Lets the player drag an object with the mouse in world space while keeping the point where it
 * was grabbed. The cursor is hidden during the drag, and the object named "Shower" is kept inside
 * a rectangle. Down, move and up events are raised for listeners. On release the object always
 * snaps back to the start position held in GameManager.Instance.is_old_position, which every Drag
 * shares.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{

	/// <summary>
	/// It is never assigned, so its z of 0 is the depth passed to ScreenToWorldPoint in both
	/// handlers.
	/// </summary>
	private Vector3 screenPoint;
	private Vector3 offset;

    /// <summary>
    /// These world-space bounds are applied only when the object's name is "Shower".
    /// </summary>
    public float max_x = 3.74f;
    public float min_x = -3.49f;
    public float max_y = -.9f;
    public float min_y = -4.77f;

	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	void OnMouseDown()
	{
		// The offset between object and pointer keeps the grab point under the cursor instead of
		// jumping the object's centre onto it.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible = false;
         
		if (ActionDownEvent != null)
		{
			ActionDownEvent ();
		}

        // The start position is saved after ActionDownEvent listeners run, and OnMouseUp restores
        // it.
        GameManager.Instance.is_old_position = gameObject.transform.position;
	}

	void OnMouseDrag()
	{
		Vector3 currentScreenSpace = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 currentPosition = Camera.main.ScreenToWorldPoint (currentScreenSpace) + offset;

		transform.position = currentPosition;

        if (gameObject.transform.name == "Shower")
        {

            if (gameObject.transform.position.y > max_y)
            {
                // Each clamp also sets z to 0, while x and y are limited one axis at a time.
                gameObject.transform.position = new Vector3(gameObject.transform.position.x, max_y, 0);
            }
            if (gameObject.transform.position.y < min_y)
            {
                gameObject.transform.position = new Vector3(gameObject.transform.position.x, min_y, 0);
            }
            if (gameObject.transform.position.x > max_x)
            {
                gameObject.transform.position = new Vector3(max_x, gameObject.transform.position.y, 0);
            }
            if (gameObject.transform.position.x < min_x)
            {
                gameObject.transform.position = new Vector3(min_x, gameObject.transform.position.y, 0);
            }
        }

		Cursor.visible = false;

		if (ActionMoveEvent != null)
		{
			ActionMoveEvent ();
		}
	}

	void OnMouseUp()
	{
        print ("mouse");
		Cursor.visible = true;

		if (ActionUpEvent != null)
		{
			ActionUpEvent ();
		}
        // This runs after ActionUpEvent listeners, so the return to the saved position wins over
        // any move they make.
        gameObject.transform.position = GameManager.Instance.is_old_position;
	}
}
