/*
 * When a collider tagged flyRing enters this trigger, it records the London boat as collected,
 * logs the event and hides nug.
 */
using UnityEngine;
using UnityEngine.Analytics;


public class londonBoatCollected : MonoBehaviour {

	public GameObject nug;
	public ringManager ringScr;

	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "flyRing") {
			PlayerPrefs.SetInt ("londonBoat", 1);
			Analytics.CustomEvent ("londonBoat Collected");
			nug.SetActive (false);
		}
	}
}
