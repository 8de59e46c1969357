/*
 * On tap, copies latitude and longitude text from the source labels, strips each one's last
 * character and saves the parsed floats to player preferences.
 */
using UnityEngine;

public class latlongCopy : MonoBehaviour {

	public TextMesh latText;
	public TextMesh latTextCopy;
	public TextMesh longText;
	public TextMesh longTextCopy;
	public AudioSource thisS;

	public string prefLatName="";
	public string prefLongName="";
	public float prefLatFloat;
	public float prefLongFloat;

	void Awake () {
		PlayerPrefs.GetFloat (prefLatName);
		PlayerPrefs.GetFloat (prefLongName);
	}


	void OnMouseDown() {
		if (gameObject.tag == "latlongCopy") {
			latText.text = latTextCopy.text;
			longText.text = longTextCopy.text;
			// Dropping the last character removes a trailing degree sign, so "41.8781°" becomes
			// "41.8781". float.Parse throws if what remains is not a number.
			string latTemp = latText.text.Substring (0, latText.text.Length - 1);
			string longTemp = longText.text.Substring (0, longText.text.Length - 1);
			thisS.Play ();

			prefLatFloat = float.Parse (latTemp);
			prefLongFloat = float.Parse (longTemp);
			PlayerPrefs.SetFloat (prefLatName, prefLatFloat);

			PlayerPrefs.SetFloat (prefLongName, prefLongFloat);
		}
	}

}
