/*
 * Loads a stored latitude float and gives it to the Typewriter with a degree sign.
 */
using UnityEngine;

public class latGetter : MonoBehaviour {


	public string latPrefName;
	public float latitude;
	public Typewriter typeScr;

	void Start () {
		latitude = PlayerPrefs.GetFloat (latPrefName);
		typeScr.initialText = latitude.ToString () + "°";
	}
		

}
