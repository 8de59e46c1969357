/*
 * On tap, resets one flight slot's labels to "Flight N" and "0°" and deletes its name, latitude
 * and longitude preference keys.
 */
using UnityEngine;

public class logBook_clearPref : MonoBehaviour {
	public int flightNum;
	public string namePref="";
	public string latPref="";
	public string longPref="";
	public TextMesh nameText;
	public TextMesh latText;
	public TextMesh longText;
	public AudioSource thisS;

	void OnMouseDown() {
		if (gameObject.tag == "flightPrefClear") {

			thisS.Play ();
			nameText.text = "Flight " + flightNum;
			latText.text = "0°";
			longText.text = "0°";
			// Once the keys are deleted, GetFloat returns 0, so the latitude and longitude editors
			// start at "0°" again.
			PlayerPrefs.DeleteKey (namePref);
			PlayerPrefs.DeleteKey (latPref);
			PlayerPrefs.DeleteKey (longPref);

		}
	}
}
