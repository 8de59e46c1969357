/*
 * Starts a two-second fade to black, stores a plane type chosen from the switcher's tag and logs a
 * matching analytics event. It then loads the Chicago scene after 2.5 seconds. The fade in Update
 * and the changer coroutine run side by side, so the screen is fully black before the load.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections;

public class loadChicago : MonoBehaviour {

	public bool fade;
	public Material fadeM;
	public float t;
	public GameObject switcher;
	public string planeType="";



	// Use this for initialization
	void Start () {
		// This is read before changer overwrites the preference, so the field keeps the previously
		// stored type.
		planeType = PlayerPrefs.GetString ("planeType");
		fade = true;

		StartCoroutine ("changer");
	}
	
	// Update is called once per frame
	void Update () {
		if (fade && t < 1.0f) {
			// t grows by half the frame time, so alpha goes from 0 to 1 in two seconds and is 0.5
			// after one second.
			t += Time.deltaTime/2;
			fadeM.SetColor ("_Color", Color.Lerp (new Color32 (0, 0, 0, 0), new Color32 (0, 0, 0, 255), t));
		}
	}

	IEnumerator changer() {
		// Tags are tested independently. If none matches, the stored plane type stays as it was
		// and the scene still loads.
		if (switcher.tag == "mediumPassengerPlane") {
			PlayerPrefs.SetString ("planeType", "smallPlane");
			Analytics.CustomEvent ("Cessna Chosen For Flight!");
		}

		if (switcher.tag == "largePassengerPlane") {
			PlayerPrefs.SetString ("planeType", "mediumPlane");
			Analytics.CustomEvent ("c241 Chosen For Flight!");
		}

		if (switcher.tag == "boeingPassengerPlane") {
			PlayerPrefs.SetString ("planeType", "largePlane");
			Analytics.CustomEvent ("AN-24PB Chosen For Flight!");
		}

		if (switcher.tag == "militaryTransportPlane") {
			PlayerPrefs.SetString ("planeType", "boeingPlane");
			Analytics.CustomEvent ("Boeing Chosen For Flight!");
		}

		if (switcher.tag == "stealthJet") {
			PlayerPrefs.SetString ("planeType", "militaryTransportPlane");
			Analytics.CustomEvent ("Military Transport Chosen For Flight!");
		}

		if (switcher.tag == "stealthBomber") {
			PlayerPrefs.SetString ("planeType", "stealthJet");
			Analytics.CustomEvent ("Stealth Jet Chosen For Flight!");
		}

		if (switcher.tag == "MQ-9") {
			PlayerPrefs.SetString ("planeType", "stealthBomber");
			Analytics.CustomEvent ("B-2 Bomber Chosen For Flight!");
		}

		if (switcher.tag == "Cessna") {
			PlayerPrefs.SetString ("planeType", "MQ-9Drone");
			Analytics.CustomEvent ("MQ9 Drone Chosen For Flight!");
		}

		yield return new WaitForSeconds (2.5f);
		Application.LoadLevel ("Chicago");
	}
}
