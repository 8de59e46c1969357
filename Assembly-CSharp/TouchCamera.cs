/*
 * Pans, rotates and zooms an orthographic main camera from touch input, comparing each frame's
 * touches with the previous frame's. oldTouchPositions holds that previous frame: both null means
 * no touch, only slot 0 set means a one-finger drag, and both set means a two-finger gesture.
 * oldTouchVector and oldTouchDistance cache the previous finger-to-finger vector for rotation and
 * zoom.
 */
using UnityEngine;

public class TouchCamera : MonoBehaviour
{
    Vector2 oldTouchVector;
    float oldTouchDistance;
    Vector2?[] oldTouchPositions = { null, null };

    void Update ()
    {
        if(Input.touchCount == 0)
        {
            oldTouchPositions[0] = null;
            oldTouchPositions[1] = null;
        }
        else if(Input.touchCount == 1)
        {
            // Rebaseline without moving when a drag starts or a pinch drops to one finger, so the
            // camera does not jump.
            if (oldTouchPositions[0] == null || oldTouchPositions[1] != null)
            {
                oldTouchPositions[0] = Input.GetTouch(0).position;
                oldTouchPositions[1] = null;
            }
            else
            {
                Vector2 newTouchPosition = Input.GetTouch(0).position;
                // Pixel delta to world units: orthographicSize is half the view height, so size 5
                // and 1000 px turn a 100 px drag into 1 unit.
                transform.position += transform.TransformDirection((Vector3)((oldTouchPositions[0] - newTouchPosition) * Camera.main.orthographicSize / Camera.main.pixelHeight * 2f));

                oldTouchPositions[0] = newTouchPosition;
            }
        }
        else
        {
            // The first frame with two fingers only records a baseline and does not move the
            // camera.
            if (oldTouchPositions[1] == null)
            {
				oldTouchPositions[0] = Input.GetTouch(0).position;
				oldTouchPositions[1] = Input.GetTouch(1).position;
                oldTouchVector = (Vector2)(oldTouchPositions[0] - oldTouchPositions[1]);
                oldTouchDistance = oldTouchVector.magnitude;
            }
            else
            {
                Vector2 screen = new Vector2(Camera.main.pixelWidth, Camera.main.pixelHeight);

                Vector2[] newTouchPositions = {
					Input.GetTouch(0).position,
					Input.GetTouch(1).position
				};
                Vector2 newTouchVector = newTouchPositions[0] - newTouchPositions[1];
                float newTouchDistance = newTouchVector.magnitude;

                // The sum of both touches minus the screen size is twice the midpoint's offset
                // from centre. Adding it here and subtracting the new midpoint's offset after
                // rotating and resizing keeps the world point between the fingers under them.
                transform.position += transform.TransformDirection((Vector3)((oldTouchPositions[0] + oldTouchPositions[1] - screen) * Camera.main.orthographicSize / screen.y));
                // The cross product over both lengths is the sine of the signed twist angle.
                // Clamping keeps rounding from pushing Asin out of range.
                transform.localRotation *= Quaternion.Euler(new Vector3(0, 0, Mathf.Asin(Mathf.Clamp((oldTouchVector.y * newTouchVector.x - oldTouchVector.x * newTouchVector.y) / oldTouchDistance / newTouchDistance, -1f, 1f)) / Mathf.Deg2Rad));
                // Spreading the fingers from 100 to 200 px halves the size, which zooms in.
                Camera.main.orthographicSize *= oldTouchDistance / newTouchDistance;
                transform.position -= transform.TransformDirection((Vector3)((newTouchPositions[0] + newTouchPositions[1] - screen) * Camera.main.orthographicSize / screen.y));

                oldTouchPositions[0] = newTouchPositions[0];
                oldTouchPositions[1] = newTouchPositions[1];
                oldTouchVector = newTouchVector;
                oldTouchDistance = newTouchDistance;
            }
        }
    }
}
