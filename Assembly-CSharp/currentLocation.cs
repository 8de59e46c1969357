/*
 * Copies the shown current-position labels, minus their last character, into the latitude and
 * longitude labels that coordJump parses. An empty label text makes Substring throw.
 */
using UnityEngine;

public class currentLocation : MonoBehaviour {
	
	public TextMesh latCoordsInfo;
	public TextMesh longCoordsInfo;
	public AudioSource thisS;
	public TextMesh latCoords;
	public TextMesh longCoords;
	
	
	void OnMouseDown (){
		
		if (gameObject.tag == "currentLocation") {
			thisS.Play();
			string latCurrent = latCoordsInfo.text.Substring(0, latCoordsInfo.text.Length-1);
			latCoords.text = latCurrent;
			string longCurrent = longCoordsInfo.text.Substring(0, longCoordsInfo.text.Length-1);
			longCoords.text = longCurrent;
			}
				
	}
}
