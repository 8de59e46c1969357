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
			float oldx = Input.mousePosition.x;
			float oldy = Input.mousePosition.y;
			Vector3 temp = new Vector3 (oldx, oldy, 13);
			transform.position = temp;
			transform.position = Camera.main.ScreenToWorldPoint (temp);
		}
	}
} 
