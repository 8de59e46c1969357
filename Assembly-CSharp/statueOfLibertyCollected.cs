/*
 * When a collider tagged flyRing enters this trigger, stores libertyStatue as 1, the value
 * starList needs to light the liberty star. It also logs an analytics event and hides nug.
 */
using UnityEngine;
using UnityEngine.Analytics;

public class statueOfLibertyCollected : MonoBehaviour
{
	public GameObject nug;
	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag == "flyRing")
		{
			PlayerPrefs.SetInt ("libertyStatue", 1);
			Analytics.CustomEvent ("libertyStatue Collected");
			nug.SetActive (false);
		}
	}
}
