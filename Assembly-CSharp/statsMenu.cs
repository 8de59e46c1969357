/*
 * Keeps running records of distance flown, top speed and highest altitude in PlayerPrefs while the
 * object is enabled. OnEnable loads the saved maxima and starts nug, which loops about every 1.1
 * s. Each pass adds the distance covered at the throttle's current speed to the stored total, then
 * compares rounded speed and altitude with the stored maxima and saves and shows any new record.
 * The distance TextMesh is filled only while statsObj is active in the hierarchy and cleared
 * otherwise.
 */
using UnityEngine;
using System.Collections;

public class statsMenu : MonoBehaviour
{
	public throttleControl throttleScr;
	public planeInfo planeScr;
	public Typewriter distanceType;
	public GameObject statsObj;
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
			yield return new WaitForSeconds (1f);

			distanceFlownPref = PlayerPrefs.GetFloat ("distanceFlownTotal");
			// 1.4667 converts mph to feet per second; a pass takes 1.1 s, and dividing by 5280 gives
			// miles: at 100 mph that adds 161.34 / 5280 ≈ 0.0306 miles.
			miles = 1.4667f * throttleScr.speed;
			distanceFlown = miles * 1.1f / 5280;
			distanceFlownPref = distanceFlownPref + distanceFlown;
			// The total is rounded to 3 decimals before saving, and the next pass adds onto that
			// rounded value.
			float xRounded = (float)System.Math.Round(distanceFlownPref, 3);
			PlayerPrefs.SetFloat ("distanceFlownTotal", xRounded);
			distanceType.initialText = xRounded.ToString () + " miles";

			if(statsObj.activeInHierarchy == true)
			{
				distanceFlownText.text = PlayerPrefs.GetFloat ("distanceFlownTotal").ToString () + " miles";
			}
			if(statsObj.activeInHierarchy == false)
			{
				distanceFlownText.text = string.Empty;
			}

			yield return new WaitForSeconds (0.1f);

			#region SPEED
			float newSpeedRound = (float)System.Math.Round (throttleScr.speed, 2);
			maxSpeed = PlayerPrefs.GetFloat ("maxSpeed");

			// The record is the altitude in feet, rounded to 2 decimals, as the HUD shows it; an
			// altitude of 10 m records as 32.81.
			float newAltRound = (float)System.Math.Round (planeScr.altitude * 3.28084, 2);
			maxAlt = PlayerPrefs.GetFloat ("maxAlt");

			#endregion

			// Records only rise: a strictly larger rounded value replaces the stored one, and its
			// text is updated only then.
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
