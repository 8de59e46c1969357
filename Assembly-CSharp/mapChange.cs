/*
 * Cycles the world map's layers on each tap. After a two-second lookup of the Buildings, Terrain
 * and Roads children, each tap hides one layer or restores all three, and the object's tag records
 * which step comes next.
 */
using UnityEngine;
using System.Collections;

public class mapChange : MonoBehaviour {

	public Transform wrldGO;
	public AudioSource thisS;
	public Transform wrldBuildings;
	public Transform wrldTerrain;
	public Transform wrldRoads;
	public Collider thisC;

	void Start() {
		StartCoroutine ("finder");
	}

	void OnMouseDown() {
		// The cycle runs: mapNormal hides buildings, mapNoBuildings hides roads, mapNoTerrain
		// hides terrain, and mapNoRoads restores all. The tag changes only after the 0.1-second
		// wait, so one tap starts at most one coroutine.
		if (gameObject.tag == "mapNormal") {
			StartCoroutine ("buildingsOff");
		}

		if (gameObject.tag == "mapNoBuildings") {
			StartCoroutine ("roadsOff");
		}

		if (gameObject.tag == "mapNoTerrain") {
			StartCoroutine ("terrainOff");
		}

		if (gameObject.tag == "mapNoRoads") {
			StartCoroutine ("allNormal");
		}
	}

	IEnumerator finder(){
		yield return new WaitForSeconds (2);

		// FindChild returns null when no child has that name, and the layer coroutines would then
		// throw when they touch it.
		wrldBuildings = wrldGO.transform.FindChild ("Buildings");
		wrldTerrain = wrldGO.transform.FindChild ("Terrain");
		wrldRoads = wrldGO.transform.FindChild ("Roads");
		// The collider is switched on only once the three references are set, and taps need it to
		// reach OnMouseDown.
		thisC.enabled = true;
	}

	IEnumerator buildingsOff() {
		thisS.Play ();
		yield return new WaitForSeconds (0.1f);
		wrldBuildings.gameObject.SetActive (false);
		wrldTerrain.gameObject.SetActive (true);
		wrldRoads.gameObject.SetActive (true);
		this.gameObject.tag = "mapNoBuildings";
	}

	IEnumerator terrainOff() {
		thisS.Play ();
		yield return new WaitForSeconds (0.1f);
		wrldBuildings.gameObject.SetActive (true);
		wrldTerrain.gameObject.SetActive (false);
		wrldRoads.gameObject.SetActive (true);
		this.gameObject.tag = "mapNoRoads";
	}

	IEnumerator roadsOff() {
		thisS.Play ();
		yield return new WaitForSeconds (0.1f);
		wrldBuildings.gameObject.SetActive (true);
		wrldTerrain.gameObject.SetActive (true);
		wrldRoads.gameObject.SetActive (false);
		this.gameObject.tag = "mapNoTerrain";
	}

	IEnumerator allNormal() {
		thisS.Play ();
		yield return new WaitForSeconds (0.1f);
		wrldBuildings.gameObject.SetActive (true);
		wrldTerrain.gameObject.SetActive (true);
		wrldRoads.gameObject.SetActive (true);
		this.gameObject.tag = "mapNormal";
	}
}
