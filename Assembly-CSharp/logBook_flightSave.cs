/*
 * Shows a stored flight name through a Typewriter and lets the player rename it with an on-screen
 * text keyboard. The text is saved under prefName when the keyboard reports done.
 */
using UnityEngine;

public class logBook_flightSave : MonoBehaviour {
	public bool tester;

	public int flightNum;
	private TouchScreenKeyboard flightNameKeyboard;
	public string flightNameInput = "";
	public TextMesh flightNameText;
	public string prefName="";
	public string flightPseudoName="";
	private string prefString="";
	public Typewriter typeScr;


	void prefTest() {
		PlayerPrefs.SetString ("savedFlight2", "NYC");
	}

	void Awake() {

		// tester first writes a fixed value under savedFlight2, so it only changes what is shown
		// when prefName is that key.
		if (tester) {
			prefTest ();
		}
	
		// A missing key reads as an empty string, giving an empty initial text.
		prefString = PlayerPrefs.GetString (prefName);
		typeScr.initialText = prefString;

		if (!PlayerPrefs.HasKey (prefName)) { 
			typeScr.initialText = prefString;
		} 
	}

	void OnMouseDown() {
		if (gameObject.tag == "flightNameSave") {
			flightNameKeyboard = TouchScreenKeyboard.Open (flightNameInput, TouchScreenKeyboardType.ASCIICapable);
			flightNameKeyboard.text = flightNameText.text;
		}
	}

	void Update () {
		if (flightNameKeyboard != null) {
			flightNameInput = flightNameKeyboard.text;
			flightNameText.text = flightNameInput;
			if (flightNameKeyboard.wasCanceled) {
				flightNameKeyboard = null;
			}

			if (flightNameKeyboard != null && flightNameKeyboard.done) {
				prefString = flightNameText.text;
				PlayerPrefs.SetString (prefName, prefString);
				flightNameKeyboard = null;
			}

			// Names are capped at 15 characters while the keyboard stays open. A cancelled edit
			// stays on the label but is not saved.
			if (flightNameKeyboard != null && flightNameKeyboard.text.Length >= 15) {
				flightNameKeyboard.text = flightNameKeyboard.text.Substring (0, 15);
			}
		}
	}
}
