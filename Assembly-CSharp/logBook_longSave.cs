/*
 * Shows a stored longitude with a degree sign through a Typewriter and lets the player edit it
 * with a numeric keyboard. The parsed float is saved under prefName when the keyboard reports
 * done.
 */
using UnityEngine;

public class logBook_longSave : MonoBehaviour {
	public bool tester;

	private TouchScreenKeyboard flightLongKeyboard;
	public string flightLongInput = "";
	public TextMesh flightLongText;
	public string prefName="";
	public string flightLongPseudo="";
	public float prefFloat;
	public Typewriter typeScr;


	void prefTest() {
		PlayerPrefs.SetFloat ("savedLong1", 87.6298f);
	}

	void Awake() {

		if (tester) {
			prefTest ();
		}

		// A missing key reads as 0, giving "0°". When tester is set, 87.6298 is first stored under
		// savedLong1.
		prefFloat = PlayerPrefs.GetFloat (prefName);
		typeScr.initialText = prefFloat.ToString () + "°";

		if (!PlayerPrefs.HasKey (prefName)) { 
			typeScr.initialText = prefFloat.ToString () + "°";
		} 
	}

	void OnMouseDown() {
		if (gameObject.tag == "flightLongSave") {
			flightLongKeyboard = TouchScreenKeyboard.Open (flightLongInput, TouchScreenKeyboardType.NumbersAndPunctuation);
			flightLongKeyboard.text = flightLongText.text;
		}
	}

	void Update () {
		if (flightLongKeyboard != null) {
			flightLongInput = flightLongKeyboard.text;
			flightLongText.text = flightLongInput;
			if (flightLongKeyboard.wasCanceled) {
				flightLongKeyboard = null;
			}

			if (flightLongKeyboard != null && flightLongKeyboard.done) {
				// The degree sign that the label shows is dropped; empty or non-numeric input saves
				// nothing.
				if (float.TryParse (flightLongText.text.TrimEnd ('°'), out prefFloat)) {
					// For example, "87.6298°" trims to "87.6298" and is stored. On a failed parse,
					// the out argument still overwrites prefFloat with 0.
					PlayerPrefs.SetFloat (prefName, prefFloat);
				}
				flightLongKeyboard = null;
			}

			// Longitude input is capped at 10 characters, two more than the latitude editor
			// allows.
			if (flightLongKeyboard != null && flightLongKeyboard.text.Length >= 10) {
				flightLongKeyboard.text = flightLongKeyboard.text.Substring (0, 10);
			}
		}
	}


}
