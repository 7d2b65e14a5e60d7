using UnityEngine;

/// <summary>
/// Reads the pointer as one touch in the 2D world.
/// </summary>
public class Utility
{
	/// <summary>
	/// Began on the frame the touch goes down, Ended on the frame it comes up, Moved while it is
	/// held, otherwise Canceled.
	/// </summary>
	public static TouchPhase getTouched_Phase2D (int index)
	{
		if (Input.GetMouseButtonDown (index))
			return TouchPhase.Began;
		if (Input.GetMouseButtonUp (index))
			return TouchPhase.Ended;
		if (Input.GetMouseButton (index))
			return TouchPhase.Moved;
		return TouchPhase.Canceled;
	}

	/// <summary>
	/// True on the frame the touch goes down over the enabled collider.
	/// </summary>
	public static bool isClicked_2D (Collider2D collider)
	{
		return Input.GetMouseButtonDown (0) && collider.enabled && collider.OverlapPoint (getPositionVector2 ());
	}

	public static Vector2 getPositionVector2 ()
	{
		return Camera.main.ScreenToWorldPoint (Input.mousePosition);
	}
}
