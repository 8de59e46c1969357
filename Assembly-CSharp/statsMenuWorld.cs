/*
 * Tracks the same distance, speed and altitude records as statsMenu, but each pass takes about 3.1
 * s and there is no statsObj check. It saves the unrounded distance total and rounds to 4 decimals
 * only for the Typewriter text, while the TextMesh shows the stored total as it is.
 */
using UnityEngine;
using System.Collections;

public class statsMenuWorld : MonoBehaviour
{
	public throttleControl throttleScr;
	public planeInfo planeScr;
	public Typewriter distanceType;
	public float distanceFlown, distanceFlownPref, miles;
	public float maxSpeed;
	public float maxAlt;
	public TextMesh distanceFlownText, topSpeedText, maxAltText;

	void Start () 
	{
		maxSpeed = PlayerPrefs.GetFloat ("maxSpeed");
		PlayerPrefs.GetFloat ("maxSpeed");
		maxAlt = PlayerPrefs.GetFloat ("maxAlt");
	}
	
	void OnEnable ()
	{
		maxSpeed = PlayerPrefs.GetFloat ("maxSpeed");
		PlayerPrefs.GetFloat ("maxSpeed");
		maxAlt = PlayerPrefs.GetFloat ("maxAlt");
		StartCoroutine ("nug");
	}

	IEnumerator nug ()
	{
		while (true) 
		{
			// Each pass adds the distance of the whole pass, 3.1 s, at the current speed.
			yield return new WaitForSeconds (3f);

			distanceFlownPref = PlayerPrefs.GetFloat ("distanceFlownTotal");
			miles = 1.4667f * throttleScr.speed;
			// At 100 mph a pass adds 146.67 × 3.1 / 5280 ≈ 0.0861 miles.
			distanceFlown = miles * 3.1f / 5280;
			distanceFlownPref = distanceFlownPref + distanceFlown;
			double xRounded = System.Math.Round(distanceFlownPref, 4);
			PlayerPrefs.SetFloat ("distanceFlownTotal", distanceFlownPref);
			distanceType.initialText = xRounded.ToString () + " miles";
			distanceFlownText.text = PlayerPrefs.GetFloat ("distanceFlownTotal").ToString ();
			yield return new WaitForSeconds (0.1f);

			#region SPEED
			float newSpeedRound = (float)System.Math.Round (throttleScr.speed, 2);
			maxSpeed = PlayerPrefs.GetFloat ("maxSpeed");

			// Same altitude record as statsMenu: the HUD's feet, rounded to 2 decimals.
			float newAltRound = (float)System.Math.Round (planeScr.altitude * 3.28084, 2);
			maxAlt = PlayerPrefs.GetFloat ("maxAlt");

			#endregion

			// The stored max is read again on each pass, so a record saved under the same key by
			// other code is respected.
			if(newSpeedRound > maxSpeed)
			{
				PlayerPrefs.SetFloat ("maxSpeed", newSpeedRound);
				topSpeedText.text = newSpeedRound.ToString () + " mph";
			}
			if(newAltRound > maxAlt)
			{
				PlayerPrefs.SetFloat ("maxAlt", newAltRound);
				maxAltText.text = newAltRound.ToString ();
			}
		}
	}
}
