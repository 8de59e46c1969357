/*
 * Glides the object forward. Speed rises by 2 per second until maxDelay, then falls by 2 per
 * second to zero. The select button is hidden while speed rises and shown again when it stops.
 */
using UnityEngine;

public class transformForward_Lerp : MonoBehaviour {
	public float speed;
	public float t;
	public float duration;
	public float maxDelay;
	public bool decrease;
	public GameObject selectButton;
	void Update() {
		selectButton = GameObject.Find("checkButtonRoot").transform.GetChild(0).gameObject;
		// Nothing here lifts speed off zero, so a glide begins only once speed is set positive.
		if(speed < maxDelay && speed > 0 && !decrease)
		{
			speed += 2 * Time.deltaTime;
			transform.Translate(Vector3.forward * Time.deltaTime * speed);
			selectButton.SetActive(false);
		}
		if(speed >= maxDelay)
		{
			decrease = true;
		}
		if(decrease)
		{
			speed -= 2 * Time.deltaTime;
			transform.Translate(Vector3.forward * Time.deltaTime * speed);
		}
		if(decrease && speed <= 0)
		{
			decrease = false;
			speed = 0;
			selectButton.SetActive(true);
		}
	}
}
