using UnityEngine;

/// <summary>
/// Marks the landmark as collected when an object tagged "flyRing" enters its trigger.
/// </summary>
public class mtStHelensCollected : MonoBehaviour
{
	public GameObject nug;

	void OnTriggerEnter (Collider other) 
	{
		if (other.gameObject.tag == "flyRing") 
		{
			// The saved flag is 1 once collected and keeps that value across sessions.
			PlayerPrefs.SetInt("mountStHelens",1);
			UnityEngine.Analytics.Analytics.CustomEvent("mountStHelens Collected");
			nug.SetActive (false);
		}
	}
} 
