/*
 * Destroys the referenced object, which may differ from this one, when a collider tagged
 * deletePlane enters this trigger.
 */
using UnityEngine;

public class deletePlane : MonoBehaviour {
	
	public GameObject thisPlane;
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="deletePlane"){
			Destroy (thisPlane);
		}
	}
}
