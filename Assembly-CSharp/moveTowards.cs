using UnityEngine;

/// <summary>
/// Moves toward target at a constant speed in units per second.
/// </summary>
public class moveTowards : MonoBehaviour 
{
	public Transform target;
	public Transform targetSwitch1;
	public Transform targetSwitch2;
	public float speed;

	void Update () 
	{
		// Scaling by deltaTime keeps the speed the same at any frame rate.
		float step = speed * Time.deltaTime; 
		transform.position = Vector3.MoveTowards (transform.position, target.position, step);
	}
} 
