// Replacement for EasyTouch: raises On_TouchStart with a Gesture for each touch that begins.
using UnityEngine;

public class Gesture
{
	public Vector2 position;
}

public class EasyTouch : MonoBehaviour
{
	public delegate void TouchStartHandler (Gesture gesture);
	public static event TouchStartHandler On_TouchStart;

	void Update ()
	{
		foreach (Touch touch in Input.touches)
			if (touch.phase == TouchPhase.Began && On_TouchStart != null)
				On_TouchStart (new Gesture { position = touch.position });
	}
}
