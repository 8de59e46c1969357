using UnityEngine;
using Wrld;

/// <summary>
/// Drags the throttle-tagged object so it follows the pointer, kept 13 units in front of the main
/// camera.
/// </summary>
public class planeLookTest : MonoBehaviour
{
	public void OnMouseDrag () 
	{
		if (this.gameObject.tag == "throttle") 
		{
			float mouseX = Input.mousePosition.x;
			float mouseY = Input.mousePosition.y;
			Vector3 screenPoint = new Vector3 (mouseX, mouseY, 13);
			transform.position = screenPoint;
			transform.position = Camera.main.ScreenToWorldPoint (screenPoint);
		}
	}
} 
