/*
 * Edits a tagged longitude label through a numeric on-screen keyboard, copying the typed text into
 * the TextMesh each frame until the keyboard is cancelled or done. It saves nothing itself.
 */
using UnityEngine;

public class longEnter : MonoBehaviour {

	private TouchScreenKeyboard longEnterKeyboard;
	public string longEnterInput = "";
	public TextMesh longEnterText;


	void OnMouseDown() {
		if (gameObject.tag == "longEnter") {
			longEnterKeyboard = TouchScreenKeyboard.Open (longEnterInput,TouchScreenKeyboardType.NumbersAndPunctuation);
			longEnterKeyboard.text = longEnterText.text;
		}
	}

	void Update () {
		if (longEnterKeyboard != null) {
			longEnterInput = longEnterKeyboard.text;
			longEnterText.text = longEnterInput;
			if (longEnterKeyboard.wasCanceled) {
				longEnterKeyboard = null;
			}
			if (longEnterKeyboard != null && longEnterKeyboard.done) {
				longEnterKeyboard = null;
			}
			// While the keyboard stays open, input of 10 characters or more is cut back to its
			// first 10.
			if (longEnterKeyboard != null && longEnterKeyboard.text.Length >= 10) {
				longEnterKeyboard.text = longEnterKeyboard.text.Substring (0, 10);
			}
		}
	}
}
