/*
 * Drags the throttle object vertically by touch, pinned at x 62 and z 0 and clamped to [minY,
 * maxY]. The fly camera is disabled during the drag so the touch does not also move the view, and
 * releasing re-enables it.
 */
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.Advertisements;

public class throttle : MonoBehaviour 
{
	public transformForward speedScr;
	public float minX, maxX, minY, maxY;
	public float newValue;
	public float distance;
	public int planeSpeed;
	public Wrld.FlyCameraBehaviour flyScr;
	public float x_Old, y_Old, z_Old;

	public void OnMouseUp ()
	{
		flyScr.enabled = true;
	}
	
	public void OnMouseDrag ()
	{
		//WORLD MODE
		if(this.gameObject.tag == "throttle")
		{
			flyScr.enabled = false;
			if(Input.touches.Length > 0) 
			{
				// The move is the first touch's y delta times 0.1 and the frame time, so a
				// 50-pixel delta at 60 fps moves about 0.083 units.
				var currentPosY = Input.touches[0].deltaPosition.y * 0.1f * Time.deltaTime;
				transform.Translate(0, currentPosY, 0, Space.World);
				Vector3 pos = transform.localPosition;
				pos.x = Mathf.Clamp (transform.localPosition.x, 62f, 62f);
				pos.y = Mathf.Clamp (transform.localPosition.y, minY, maxY);
				pos.z = Mathf.Clamp (transform.localPosition.z, 0f, 0f);
				transform.localPosition = pos;
			}
		}
	}
}
