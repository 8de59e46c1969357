using UnityEngine;

public class deletePlane : MonoBehaviour {
	
	public GameObject thisPlane;
	
	/// <summary>
	/// Destroys the referenced object, which need not be the one carrying this script.
	/// </summary>
	void OnTriggerEnter(Collider kush)
	{
		if(kush.gameObject.tag=="deletePlane"){
			Destroy (thisPlane);
		}
	}
}
