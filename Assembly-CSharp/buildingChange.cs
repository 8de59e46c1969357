/*
 * Cycles the clicked object through four tag states, one step per press: buildingsNormal,
 * buildingsOff, buildingTrans, buildingTrans2, then back to buildingsNormal. OnMouseDown uses the
 * current tag to choose the coroutine for the next state. That coroutine waits 0.1 seconds, retags
 * the object and sets the matching flag on timeScr. It then holds changing true for 2.2 seconds.
 */
using UnityEngine;
using System.Collections;

public class buildingChange : MonoBehaviour 
{	
	public timeChange timeScr;

	public bool changing;

	/// <summary>
	/// Each coroutine yields before retagging, so the later tag tests here still see the old tag
	/// and one click matches one branch.
	/// </summary>
	void OnMouseDown()
	{

		if(gameObject.tag == "buildingsNormal") 
			StartCoroutine("buildingsOff");

		if(gameObject.tag == "buildingsOff")
			StartCoroutine("buildingsTrans");

		if(gameObject.tag == "buildingTrans")
			StartCoroutine("buildingsTrans2");

		if(gameObject.tag == "buildingTrans2")
			StartCoroutine("buildingsNormal");
	}

	IEnumerator buildingsNormal() 
	{
		// The busy check runs before the 0.1-second wait, and changing only becomes true after it.
		if(!changing) {

		yield return new WaitForSeconds(.1f);
		
		changing = true;
			
		gameObject.tag = "buildingsNormal";

		// The flag is only set to true here and is never cleared in this class.
		timeScr.buildingsNormal = true;

		yield return new WaitForSeconds (2.2f);
		
		changing = false;

		}

	}

	IEnumerator buildingsOff() 
	{
		if(!changing) {
		
		yield return new WaitForSeconds(.1f);
		
		changing = true;
		
		gameObject.tag = "buildingsOff";
		
		timeScr.buildingsOFF = true;
		
		yield return new WaitForSeconds (2.2f);
		
		changing = false;

		}

	}
	
	IEnumerator buildingsTrans() 
	{
		if(!changing) {
		
		yield return new WaitForSeconds(.1f);
		
		changing = true;
		
		gameObject.tag = "buildingTrans";
		
		timeScr.buildingsTrans = true;
		
		yield return new WaitForSeconds (2.2f);

		changing = false;

		}

	}

	IEnumerator buildingsTrans2() 
	{
		if(!changing) {
		
		yield return new WaitForSeconds(.1f);
		
		changing = true;
		
		gameObject.tag = "buildingTrans2";
		
		timeScr.buildingsTrans2 = true;
		
		yield return new WaitForSeconds (2.2f);
		
		changing = false;

		}

	}
}
