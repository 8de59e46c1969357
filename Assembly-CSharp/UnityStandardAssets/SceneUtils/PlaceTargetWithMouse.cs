/*
 * On a left click, moves this object to the surface point the mouse ray hits, lifted along the
 * surface normal by surfaceOffset, and passes its transform to setTargetOn as "SetTarget".
 */
using UnityEngine;

namespace UnityStandardAssets.SceneUtils
{
	public class PlaceTargetWithMouse : MonoBehaviour
	{
		public GameObject setTargetOn;
		public float surfaceOffset = 1.5f;

		
		private void Update()
		{
			if (Input.GetMouseButtonDown(0))
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				if (Physics.Raycast(ray, out hit))
				{
					// Without a hit, the object stays where it is.
					transform.position = hit.point + hit.normal*surfaceOffset;

					if (setTargetOn != null)
					{
						setTargetOn.SendMessage("SetTarget", transform);
					}
				}
			}
		}
	}
}
