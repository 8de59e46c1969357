/*
 * Switches to the flight history tab. It shows this tab's renderer and table, hides the
 * saved-flights ones, and sets the history indicator to the green material and the other indicator
 * to black. flightSavedSelect does the exact mirror of this.
 */
using UnityEngine;

public class flightHistorySelect : MonoBehaviour {

	public MeshRenderer thisRend;
	public MeshRenderer thatRend;
	public AudioSource thisS;
	public GameObject historyTable;
	public GameObject greenCircleHT;
	public GameObject savedFlightsTable;
	public GameObject greenCircleSFT;
	public Material blackM;
	public Material greenM;
	
	void OnMouseDown()
	{
		if (gameObject.tag == "flightHistorySelect") {
			thisS.Play ();
			thisRend.enabled = true;
			thatRend.enabled = false;
			historyTable.SetActive(true);
			savedFlightsTable.SetActive(false);
			greenCircleHT.gameObject.GetComponent<Renderer>().sharedMaterial = greenM;
			greenCircleSFT.gameObject.GetComponent<Renderer>().sharedMaterial = blackM;

		}
	}
}
