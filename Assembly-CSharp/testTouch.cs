/*
 * Rotates cam while exactly one finger moves: a horizontal drag turns it sideways, and a vertical
 * drag tilts it in the opposite direction.
 */
using UnityEngine;

public class testTouch : MonoBehaviour
{
	public Transform cam;

	void Update ()
	{
		if (Input.touchCount == 1)
		{
			Touch touch = Input.GetTouch(0);
			if(touch.phase == TouchPhase.Moved)
			{
				cam.transform.Rotate (-(touch.deltaPosition.y), touch.deltaPosition.x, 0);
			}
		}
	}
}
