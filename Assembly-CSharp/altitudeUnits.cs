/*
 * Each click moves the altitude unit one step along feet, metres, yards, inches, miles and back to
 * feet. The step plays a sound, waits 0.1 s, retags this object and sets exactly one alt_ flag on
 * infoScr. The tag is the only record of the current unit.
 */
using UnityEngine;
using System.Collections;
public class altitudeUnits : MonoBehaviour {

	public planeInfo infoScr;
	public AudioSource thisS; 
	void OnMouseDown () {
		// Separate ifs are safe here because the tag changes only after the delay, so one click
		// matches one tag.
		if(this.gameObject.tag == "alt_ft"){
			StartCoroutine( "meters" ) ;
		}

		if (this.gameObject.tag == "alt_m") {
			StartCoroutine( "yards" ) ;
		}
		if (this.gameObject.tag == "alt_yd") {
			StartCoroutine( "inches" ) ;
		}
		if (this.gameObject.tag == "alt_in") {
			StartCoroutine( "miles" ) ;
		}
		if (this.gameObject.tag == "alt_mi") {
			StartCoroutine( "feet" ) ;
		}
	}

	//altitude 
	IEnumerator meters(){
		thisS.Play ();
		yield return new WaitForSeconds (0.1f);
		// This new tag picks the next step on the following click. Two clicks inside 0.1 s both
		// read the old tag and land on the same unit.
		this.gameObject.tag = "alt_m";
		infoScr.alt_m = true;
		infoScr.alt_ft = false;
		infoScr.alt_in = false;
		infoScr.alt_yd = false;
		infoScr.alt_mi = false;

	}

	IEnumerator yards(){
		thisS.Play ();
		yield return new WaitForSeconds (0.1f);
		this.gameObject.tag = "alt_yd";
		infoScr.alt_yd = true;
		infoScr.alt_m = false;
		infoScr.alt_in = false;
		infoScr.alt_ft = false;
		infoScr.alt_mi = false;
	}

	IEnumerator inches(){
		thisS.Play ();
		yield return new WaitForSeconds (0.1f);
		this.gameObject.tag = "alt_in";
		infoScr.alt_in = true;
		infoScr.alt_m = false;
		infoScr.alt_yd = false;
		infoScr.alt_ft = false;
		infoScr.alt_mi = false;
	}

	IEnumerator feet(){
		thisS.Play ();
		yield return new WaitForSeconds (0.1f);
		this.gameObject.tag = "alt_ft";
		infoScr.alt_ft = true;
		infoScr.alt_m = false;
		infoScr.alt_yd = false;
		infoScr.alt_in = false;
		infoScr.alt_mi = false;
	}

	IEnumerator miles(){
		thisS.Play ();
		yield return new WaitForSeconds (0.1f);
		this.gameObject.tag = "alt_mi";
		infoScr.alt_mi = true;
		infoScr.alt_m = false;
		infoScr.alt_yd = false;
		infoScr.alt_in = false;
		infoScr.alt_ft = false;
	}

}
