using UnityEngine;

/// <summary>
/// Keeps the player's choices for the whole run: the customer and the room, both 0-based, and where
/// the dragged tool stood when it was grabbed.
/// </summary>
public class GameManager
{
    public static readonly GameManager Instance = new GameManager();

    public int Character_Selection;
    public int Room_Selection;
    public Vector3 is_old_position;
}
