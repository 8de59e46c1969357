using UnityEngine;

/// <summary>
/// Pinch zoom that changes the camera's field of view by the change in finger spacing.
/// </summary>
public class pinchZoom : MonoBehaviour
{
	public Camera cam;
	public float perspectiveZoomSpeed = 0.25f;        // The rate of change of the field of view in perspective mode.
	/// <summary>
	/// Not read in this class; only perspectiveZoomSpeed affects the zoom.
	/// </summary>
	public float orthoZoomSpeed = 0.25f;
	public float minClamp;
	public float maxClamp;

	void Update()
	{
		// Runs only with exactly two touches; one or three touches are ignored.
		if (Input.touchCount == 2)
		{
			// Store both touches.
			Touch touchZero = Input.GetTouch(0);
			Touch touchOne = Input.GetTouch(1);

			// Find the position in the previous frame of each touch.
			Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
			Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

			// Find the magnitude of the vector (the distance) between the touches in each frame.
			float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
			float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

			// Find the difference in the distances between each frame.
			float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

			// Change the FOV based on the change in distance between the touches.
			cam.fieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed;

			// Keep the FOV within the configured range.
			cam.fieldOfView = Mathf.Clamp(cam.fieldOfView, minClamp, maxClamp);
		}
	}
} 
