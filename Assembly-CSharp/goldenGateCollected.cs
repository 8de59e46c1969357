/*
 * When a collider tagged flyRing enters, sets the goldenGate key to 1, sends a fixed analytics
 * event and hides nug.
 */
using UnityEngine;
using UnityEngine.Analytics;

public class goldenGateCollected : MonoBehaviour {
	
	public GameObject nug;
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="flyRing"){
			
			PlayerPrefs.SetInt ("goldenGate", 1);
			
			Analytics.CustomEvent("goldenGate Collected");

			nug.SetActive (false);
		}
	}
}
