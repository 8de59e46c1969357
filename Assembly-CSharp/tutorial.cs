/*
 * Runs a timed tutorial unless the saved "tut" preference is 1. It disables the interface
 * colliders and shows three panels in turn, with hint objects during the second. The throttle
 * comes back during the third panel and everything else after it. It then saves tut as 1, so later
 * starts skip it.
 */
using UnityEngine;
using System.Collections;

public class tutorial: MonoBehaviour {

	public int tut;
	public GameObject tut1;
	public GameObject tut2;
	public GameObject tut3;
	public GameObject viewMapTUT;
	public GameObject logBookTUT;
	public GameObject logBookTUT2;
	public GameObject unlocksTUT;
	public GameObject roadsTUT;
	public GameObject timeTUT;
	public GameObject viewTUT;
	public Collider throttleObj;
	public Collider searcherObj;
	public Collider logbookObj;
	public Collider roadIcon;
	public Collider adsButton;
	public Collider ToDIcon;
	public Collider mini;
	public Collider backCam;
	public Collider coll;
	public Collider optionMenu;
	public Collider camS;
	public Collider minimizeB;
	// Use this for initialization
	void Start () {
		tut = PlayerPrefs.GetInt("tut");
		StartCoroutine("tutorialStart");
	}
	IEnumerator tutorialStart(){
		yield return new WaitForSeconds(0.2f);
		// Any value other than 1 runs the tutorial, including the 0 that GetInt returns when the
		// key was never saved.
		if(tut != 1)
		{
		throttleObj.enabled = false;
		searcherObj.enabled = false;
		logbookObj.enabled = false;
		roadIcon.enabled = false;
		adsButton.enabled = false;
		backCam.enabled = false;
		camS.enabled = false;
		ToDIcon.enabled = false;
		mini.enabled = false;
		coll.enabled = false;
		optionMenu.enabled = false;
		minimizeB.enabled = false;
		// From here the steps take 5, 5, 7 and 5 seconds, so the full run ends about 22.2 s after
		// Start.
		yield return new WaitForSeconds(5);
		tut1.SetActive(true);
		yield return new WaitForSeconds(5);
		tut1.SetActive(false);
		tut2.SetActive(true);
		timeTUT.SetActive(true);
		roadsTUT.SetActive(true);
		viewMapTUT.SetActive(true);
		viewTUT.SetActive(true);
		unlocksTUT.SetActive(true);
		logBookTUT.SetActive(true);
		logBookTUT2.SetActive(true);
		yield return new WaitForSeconds(7);
		tut2.SetActive(false);
		tut3.SetActive(true);
		// The throttle collider returns one stage before the others, so during the third panel it
		// is the only one of these controls that responds.
		throttleObj.enabled = true;
		timeTUT.SetActive(false);
		roadsTUT.SetActive(false);
		viewMapTUT.SetActive(false);
		viewTUT.SetActive(false);
		unlocksTUT.SetActive(false);
		logBookTUT.SetActive(false);
		logBookTUT2.SetActive(false);
		yield return new WaitForSeconds(5);
		tut3.SetActive(false);
		searcherObj.enabled = true;
		logbookObj.enabled = true;
		roadIcon.enabled = true;
		adsButton.enabled = true;
		camS.enabled = true;
		ToDIcon.enabled = true;
		mini.enabled = true;
		coll.enabled = true;
		optionMenu.enabled = true;
		backCam.enabled = true;
		minimizeB.enabled = true;
		// This is written only after the last stage, so a run cut short before here repeats on the
		// next start.
		PlayerPrefs.SetInt("tut", 1);
		}
	}
}
