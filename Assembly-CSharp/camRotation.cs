/*
 * Jitters the object's local rotation at random intervals. Start sets a random yaw and pitch from
 * the inspector ranges, then the shaker coroutine loops forever. Each pass picks wait bounds and a
 * pitch range from throttleScr.speed, waits a random time within those bounds and sets a new
 * random yaw and pitch.
 */
using UnityEngine;
using System.Collections;

public class camRotation : MonoBehaviour {

	public throttleControl throttleScr;

	public float eulerY_RRx;
	public float eulerY_RRy;
	
	public float eulerX_RRx;
	public float eulerX_RRy;

	public float shakeX;
	public float shakeY;
	
	void Start () {

		Vector3 euler = transform.localEulerAngles;
		euler.y = Random.Range(eulerY_RRx, eulerY_RRy);
		euler.x = Random.Range(eulerX_RRx, eulerX_RRy);
		transform.localEulerAngles = euler;

		StartCoroutine("shaker");
	}

	IEnumerator shaker() {  
		
		while (true){
			
			// The speed bands include their upper bound, so exactly one band matches. For example,
			// speed 120 falls in the 100 to 175 band, which gives a 0.2 to 1 second wait and a
			// pitch between -1.25 and 1.25.
			if (throttleScr.speed <= 40) {
				shakeX = .5f;
				shakeY = 3f;
				eulerX_RRx = -2f;
				eulerX_RRy = 2f;
			}

			if (throttleScr.speed > 40 && throttleScr.speed <= 70) {
				shakeX = .3f;
				shakeY = 2f;
				eulerX_RRx = -1.75f;
				eulerX_RRy = 1.75f;
			}

			if (throttleScr.speed > 70 && throttleScr.speed <= 100) {
				shakeX = .3f;
				shakeY = 1.25f;
				eulerX_RRx = -1.5f;
				eulerX_RRy = 1.5f;
			}

			if (throttleScr.speed > 100 && throttleScr.speed <= 175) {
				shakeX = .2f;
				shakeY = 1f;
				eulerX_RRx = -1.25f;
				eulerX_RRy = 1.25f;
			}
			
			if (throttleScr.speed > 175 && throttleScr.speed <= 300) {
				shakeX = .2f;
				shakeY = .75f;
				eulerX_RRx = -1f;
				eulerX_RRy = 1f;
			}

			if (throttleScr.speed > 300) {
				shakeX = .1f;
				shakeY = .25f;
				eulerX_RRx = -1f;
				eulerX_RRy = 1f;
			}
		
		// Float Random.Range includes both ends, so the wait lies between shakeX and shakeY
		// seconds.
		float shakeTimer = Random.Range(shakeX, shakeY);
		
		yield return new WaitForSeconds (shakeTimer);
		
		// Angles are replaced rather than added, so the rotation stays within the ranges instead
		// of drifting.
		Vector3 euler = transform.localEulerAngles;
		// The speed bands only rewrite the pitch range, so yaw keeps its inspector range.
		euler.y = Random.Range(eulerY_RRx, eulerY_RRy);
		euler.x = Random.Range(eulerX_RRx, eulerX_RRy);
		transform.localEulerAngles = euler;

		}
	}
}
