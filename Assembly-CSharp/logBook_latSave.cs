/*
 * Shows a stored latitude with a degree sign through a Typewriter and lets the player edit it with
 * a numeric keyboard. The parsed float is saved under prefName when the keyboard reports done.
 */
using UnityEngine;

public class logBook_latSave : MonoBehaviour {
	public bool tester;

	private TouchScreenKeyboard flightLatKeyboard;
	public string flightLatInput = "";
	public TextMesh flightLatText;
	public string prefName="";
	public string flightLatPseudo="";
	public float prefFloat;
	public Typewriter typeScr;

	void prefTest() {
		PlayerPrefs.SetFloat ("savedLat1", 41.8781f);
	}
		
	void Awake() {

		if (tester) {
			prefTest ();
		}

		// A missing key reads as 0, so the label starts as "0°". When tester is set, 41.8781 is
		// first stored under savedLat1.
		prefFloat = PlayerPrefs.GetFloat (prefName);
		typeScr.initialText = prefFloat.ToString () + "°";

		if (!PlayerPrefs.HasKey (prefName)) { 
			typeScr.initialText = prefFloat.ToString () + "°";
		} 
	}

	void OnMouseDown() {
		if (gameObject.tag == "flightLatSave") {
			flightLatKeyboard = TouchScreenKeyboard.Open (flightLatInput, TouchScreenKeyboardType.NumbersAndPunctuation);
			flightLatKeyboard.text = flightLatText.text;
		}
	}

	void Update () {
		if (flightLatKeyboard != null) {
			flightLatInput = flightLatKeyboard.text;
			flightLatText.text = flightLatInput;
			if (flightLatKeyboard.wasCanceled) {
				flightLatKeyboard = null;
			}

			if (flightLatKeyboard != null && flightLatKeyboard.done) {
				// The degree sign that the label shows is dropped; empty or non-numeric input saves
				// nothing.
				if (float.TryParse (flightLatText.text.TrimEnd ('°'), out prefFloat)) {
					// For example, "41.8781°" trims to "41.8781" and is stored. On a failed parse,
					// the out argument still overwrites prefFloat with 0.
					PlayerPrefs.SetFloat (prefName, prefFloat);
				}
				flightLatKeyboard = null;
			}

			// Latitude input is capped at 8 characters, two fewer than the longitude editor
			// allows.
			if (flightLatKeyboard != null && flightLatKeyboard.text.Length >= 8) {
				flightLatKeyboard.text = flightLatKeyboard.text.Substring (0, 8);
			}
		}
	}
}
