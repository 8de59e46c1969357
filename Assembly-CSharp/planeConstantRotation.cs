using UnityEngine;

/// <summary>
/// Resets local rotation to zero every frame, so any parent's rotation is the only rotation this
/// object shows.
/// </summary>
public class planeConstantRotation : MonoBehaviour
{
	void Start ()
	{
		
	}

	void Update () 
	{
		transform.localRotation = Quaternion.identity;
	}
} 
