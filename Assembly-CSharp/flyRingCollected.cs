/*
 * When a collider tagged flyRing enters, sets the prefName key to 1, adds one to CHICAGOTOTAL,
 * sends the analytics event and hides nug. The total rises on every such entry, whether or not
 * prefName was already set.
 */
using UnityEngine;
using UnityEngine.Analytics;

public class flyRingCollected : MonoBehaviour {
	
	public GameObject nug;
	public string prefName;
	public string analyticName;
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="flyRing"){
			
			PlayerPrefs.SetInt (prefName, 1);
			
			int chicagototal= PlayerPrefs.GetInt("CHICAGOTOTAL");
			PlayerPrefs.SetInt ("CHICAGOTOTAL", chicagototal+1);
			
			Analytics.CustomEvent(analyticName);
			
			nug.SetActive(false);
		}
	}
}
