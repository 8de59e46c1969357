using UnityEngine;

/// <summary>
/// Moves the object by device tilt each frame; the movement is not scaled by deltaTime, so it
/// depends on frame rate.
/// </summary>
public class planeGyro : MonoBehaviour
{
	void Start ()
	{
		
	}

	void Update () 
	{
		transform.Translate (Input.acceleration.x, 0, -Input.acceleration.z);
	}
} 
