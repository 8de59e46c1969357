using UnityEngine;

public class airportQuit : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Escape is what the Android back key reports, so back exits the app.
		if (Input.GetKeyDown (KeyCode.Escape) ) {
			Application.Quit ();
		}
	}
}
