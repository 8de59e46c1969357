/*
 * Loads the scene named airport when this button is tapped. The scene has to be included in the
 * build settings for the load to succeed.
 */
using UnityEngine;

public class goToAirportScene : MonoBehaviour {
	
	void OnMouseDown()
	{
		if (gameObject.tag == "airportButton") {
			Application.LoadLevel("airport");
		}
	}
}
