/*
 * Jumps to a coordinate shown in a logbook entry. It drops the last character of each label,
 * parses the rest as floats and stores the pair under jumpLat and jumpLong, which coordJump.Awake
 * reads. It then adds one to the flights counter and reloads the scene. An empty label makes
 * Substring throw, and text that is not numeric makes Parse throw.
 */
using UnityEngine;
using Wrld;

public class coordJump_logBook : MonoBehaviour {
	
	public Wrld.MapCamera.CameraJumpBehaviour jumpScr;
	public WrldMap wrldScr;
	public GameObject wrldObj;
	public TextMesh latitudeText;
	public TextMesh longitudeText;
	public float latitude;
	public float longitude;
	public int flightsPref;
	
	void Awake(){
		flightsPref = PlayerPrefs.GetInt ("flights");
	}	
	
	void OnMouseDown (){
		
		if (gameObject.tag == "coordJumpLogbook") {
			string shortLatitude = latitudeText.text.Substring(0, latitudeText.text.Length-1);
			string shortLongitude = longitudeText.text.Substring(0, longitudeText.text.Length-1);
			
			latitude = float.Parse (shortLatitude);
			longitude = float.Parse (shortLongitude);
		
			PlayerPrefs.SetFloat("jumpLat", latitude);
			PlayerPrefs.SetFloat("jumpLong", longitude);
			
			PlayerPrefs.SetInt ("flights", flightsPref+1);
			
			Application.LoadLevel (Application.loadedLevel);
			}
				
	}
}
