/*
 * Moves this object along its local forward axis at speed / 3 units per second.
 */
using UnityEngine;

public class transformForward : MonoBehaviour {
	public double speed;
	float unitsPerSecond;
	void Update() {
		unitsPerSecond = ((float)speed / 3);
			transform.Translate(Vector3.forward * Time.deltaTime * unitsPerSecond);
	}
}
