/*
 * Gates a flight-start button by the plane it belongs to. On each enable it checks the plane's
 * name and that plane's unlock flag in player preferences. An unlocked plane turns the button blue
 * with its collider on; a locked one turns it grey with its collider off. A tap on an active
 * button plays a sound and switches on the loader object.
 */
using UnityEngine;

public class loadChicagoInitiate : MonoBehaviour {

	public AudioSource thisS;
	public GameObject loader;

	public SpriteRenderer thisSprite;
	public SphereCollider thisC;
	public Color32 blueC;
	public Color32 greyC;
	public GameObject plane;

	// Use this for initialization
	void OnEnable () {

		// This runs on every enable, so an unlock stored while the object was inactive shows the
		// next time it is enabled. The small passenger plane needs no flag, and a name matching no
		// block leaves colour and collider unchanged.
		if (plane.gameObject.name == "Small Passenger Plane_Runway") {
			thisC.enabled = true;
			thisSprite.color = blueC;
		}

		if (plane.gameObject.name == "Medium Passenger Plane_Runway") {
			// Only a stored value of exactly 1 unlocks. A missing key reads as 0 and keeps the
			// button grey.
			int unlocked = PlayerPrefs.GetInt ("c241_Unlocked");
			if (unlocked == 1) {
				thisC.enabled = true;
				thisSprite.color = blueC;
			} else if (unlocked != 1) {
				// With the collider off, OnMouseDown cannot fire, so a locked button ignores taps.
				thisC.enabled = false;
				thisSprite.color = greyC;
			}
		}

		if (plane.gameObject.name == "Large Passenger Plane_Runway") {
			int unlocked = PlayerPrefs.GetInt ("AN-24PB_Unlocked");
			if (unlocked == 1) {
				thisC.enabled = true;
				thisSprite.color = blueC;
			} else if (unlocked != 1) {
				thisC.enabled = false;
				thisSprite.color = greyC;
			}
		}

		if (plane.gameObject.name == "Boeing Passenger Plane_Runway") {
			int unlocked = PlayerPrefs.GetInt ("Boeing747_Unlocked");
			if (unlocked == 1) {
				thisC.enabled = true;
				thisSprite.color = blueC;
			} else if (unlocked != 1) {
				thisC.enabled = false;
				thisSprite.color = greyC;
			}
		}

		if (plane.gameObject.name == "Boeing Passenger Plane_Runway") {
			int unlocked = PlayerPrefs.GetInt ("Boeing747_Unlocked");
			if (unlocked == 1) {
				thisC.enabled = true;
				thisSprite.color = blueC;
			} else if (unlocked != 1) {
				thisC.enabled = false;
				thisSprite.color = greyC;
			}
		}

		if (plane.gameObject.name == "Military Transport Plane_Runway") {
			int unlocked = PlayerPrefs.GetInt ("MilitaryTransportPlane_Unlocked");
			if (unlocked == 1) {
				thisC.enabled = true;
				thisSprite.color = blueC;
			} else if (unlocked != 1) {
				thisC.enabled = false;
				thisSprite.color = greyC;
			}
		}

		if (plane.gameObject.name == "Stealth Jet_Runway") {
			int unlocked = PlayerPrefs.GetInt ("StealthJet_Unlocked");
			if (unlocked == 1) {
				thisC.enabled = true;
				thisSprite.color = blueC;
			} else if (unlocked != 1) {
				thisC.enabled = false;
				thisSprite.color = greyC;
			}
		}

		if (plane.gameObject.name == "Stealth Bomber_Runway") {
			int unlocked = PlayerPrefs.GetInt ("StealthBomber_Unlocked");
			if (unlocked == 1) {
				thisC.enabled = true;
				thisSprite.color = blueC;
			} else if (unlocked != 1) {
				thisC.enabled = false;
				thisSprite.color = greyC;
			}
		}

		if (plane.gameObject.name == "MQ-9 Drone_Runway") {
			int unlocked = PlayerPrefs.GetInt ("MQ9Drone_Unlocked");
			if (unlocked == 1) {
				thisC.enabled = true;
				thisSprite.color = blueC;
			} else if (unlocked != 1) {
				thisC.enabled = false;
				thisSprite.color = greyC;
			}
		}

		}

	void OnMouseDown() {
		// This acts only when the object carries the loadChicago tag, and it switches on the
		// loader rather than loading a scene itself.
		if (gameObject.tag == "loadChicago") {
			thisS.Play ();
			loader.SetActive (true);
		}
	}
}
