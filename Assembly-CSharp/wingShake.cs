/*
 * Jitters the object's x rotation. Each frame, Update lerps it toward a fresh random angle between
 * -95 and -85 and zeroes y and z. Meanwhile the shaker coroutine picks a new lerp speed every 0.15
 * to 1 s and copies its values into the linked wingShake.
 */
using UnityEngine;
using System.Collections;

public class wingShake : MonoBehaviour {

	public float randomizer;
	public float WFS;
	public wingShake wingScr;
	public float wingSpeed;
	void Start() {
			randomizer = Random.Range (-85f, -95f);
			wingScr.randomizer = randomizer;
			wingScr.WFS = WFS;
			wingScr.wingSpeed = wingSpeed;
			Vector3 angles = transform.eulerAngles;
			angles.x= randomizer;
			Vector3 rot = new Vector3(Mathf.LerpAngle(transform.eulerAngles.x, angles.x, Time.deltaTime* 0.5f),Mathf.LerpAngle(0, 0, Time.deltaTime), Mathf.LerpAngle(0, 0, Time.deltaTime));
			transform.eulerAngles = rot;
			StartCoroutine("shaker");

	}
	IEnumerator shaker () {
		while(true)
		{
			WFS = Random.Range (0.15f, 1);
			wingSpeed = Random.Range (5f, 35f);
			wingScr.WFS = WFS;
			wingScr.wingSpeed = wingSpeed;
			yield return new WaitForSeconds(WFS);
			randomizer = Random.Range (-85f, -95f);
			wingScr.randomizer = randomizer;
			wingScr.WFS = WFS;
		}
	}
	void Update() {
			Vector3 angles = transform.eulerAngles;
			angles.x= Random.Range(-85f, -95f);
			// With wingSpeed 20 and 0.02 s per frame, the angle moves 40% of the way to its
			// target.
			Vector3 rot = new Vector3(Mathf.LerpAngle(transform.eulerAngles.x, angles.x, Time.deltaTime* wingSpeed),Mathf.LerpAngle(0, 0, Time.deltaTime), Mathf.LerpAngle(0, 0, Time.deltaTime));
			transform.eulerAngles = rot;

	}
}
