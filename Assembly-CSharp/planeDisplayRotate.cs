using UnityEngine;

/// <summary>
/// Spins the object by x, y and z degrees per second around its local axes.
/// </summary>
public class planeDisplayRotate : MonoBehaviour
{
	public float x;
	public float y;
	public float z;

	void Update () 
	{
		transform.localRotation *= Quaternion.Euler (Time.deltaTime * x, Time.deltaTime * y, Time.deltaTime * z);
	}
} 
