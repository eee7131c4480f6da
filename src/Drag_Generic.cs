/*
 * Lets the player drag an object with the mouse inside a box set by max_x, min_x, max_y and min_y.
 * On press it records the object's start position in GameManager and the offset from the cursor.
 * On each drag it moves the object by that offset and then clamps it. Callers can subscribe to the
 * press, move and release events.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag_Generic : MonoBehaviour
{

    /// <summary>
    /// World-space limits set in the Inspector; with all four left at 0 every drag pins the object
    /// to the origin.
    /// </summary>
    public float max_x, min_x, max_y, min_y;

    public event Action ActionDownEvent;
    /// <summary>
    /// screenPoint is never assigned in this class, so its z stays 0 and the cursor is projected at
    /// that depth.
    /// </summary>
    private Vector3 screenPoint;
    private Vector3 offset;

    public event Action ActionMoveEvent;

    public event Action ActionUpEvent;
    private void OnMouseDown()
    {
        // The start position goes into the shared GameManager so that other code can return the
        // object to it.
        GameManager.Instance.is_old_position = gameObject.transform.position;
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = true;
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }
    void OnMouseDrag()
    {


        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

        transform.position = curPosition;


        // Each clamp also forces z to 0; with max_y 2, a drag to y 3 puts the object at y 2.
        if (gameObject.transform.position.y > max_y)
        {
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

        // The move event fires after clamping, so handlers see the final position.
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }


    }

    void OnMouseUp()
    {
        Cursor.visible = true;

        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }

}
