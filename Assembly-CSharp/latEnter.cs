/*
 * Edits a tagged label through a numeric on-screen keyboard, copying the typed text into the
 * TextMesh every frame until the keyboard is cancelled or done.
 */
using UnityEngine;

public class latEnter : MonoBehaviour {

	private TouchScreenKeyboard latEnterKeyboard;
	public string latEnterInput = "";
	public TextMesh latEnterText;


	void OnMouseDown() {
		if (gameObject.tag == "latEnter") {
			latEnterKeyboard = TouchScreenKeyboard.Open (latEnterInput, TouchScreenKeyboardType.NumbersAndPunctuation);
			latEnterKeyboard.text = latEnterText.text;
		}
	}

	void Update () {
		if (latEnterKeyboard != null) {
			latEnterInput = latEnterKeyboard.text;
			latEnterText.text = latEnterInput;
			// Cancelling keeps the typed text on the label, since it was copied above before this
			// check.
			if (latEnterKeyboard.wasCanceled) {
				latEnterKeyboard = null;
			}
			if (latEnterKeyboard != null && latEnterKeyboard.done) {
				latEnterKeyboard = null;
			}
			// While the keyboard stays open, input of 10 characters or more is cut back to its
			// first 10.
			if (latEnterKeyboard != null && latEnterKeyboard.text.Length >= 10) {
				latEnterKeyboard.text = latEnterKeyboard.text.Substring (0, 10);
			}
		}
	}
}
