/*
 * Loads a stored longitude float and gives it to the Typewriter with a degree sign.
 */
using UnityEngine;

public class longGetter : MonoBehaviour {


	public string longPrefName;
	public float longitude;
	public Typewriter typeScr;

	void Start () {
		longitude = PlayerPrefs.GetFloat (longPrefName);
		typeScr.initialText = longitude.ToString() + "°";
	}
		

}
