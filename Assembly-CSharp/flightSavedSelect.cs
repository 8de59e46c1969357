/*
 * Switches to the saved flights tab. It shows the saved-flights table and this renderer, hides the
 * history ones, and sets the saved-flights indicator to green and the history indicator to black.
 * flightHistorySelect does the opposite.
 */
using UnityEngine;

public class flightSavedSelect : MonoBehaviour {
	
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
		if (gameObject.tag == "savedFlightsSelect") {
			thisS.Play ();
			thisRend.enabled = true;
			thatRend.enabled = false;
			historyTable.SetActive(false);
			savedFlightsTable.SetActive(true);
			greenCircleHT.gameObject.GetComponent<Renderer>().sharedMaterial = blackM;
			greenCircleSFT.gameObject.GetComponent<Renderer>().sharedMaterial = greenM;

		}
	}
}
