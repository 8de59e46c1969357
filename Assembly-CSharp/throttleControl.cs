/*
 * Eases the plane speed toward the throttle handle's local height plus a per-plane offset, and
 * drives engine pitch from that speed. After a 0.15 s delay, planeCheck reads which plane model is
 * active and sets the acceleration, offset, pitch divisor and clip for it. When several are
 * active, the last matching block wins.
 */
using UnityEngine;
using System.Collections;

public class throttleControl : MonoBehaviour {

	public float speed;
	public int throttleMultiplier;
	public float accelerationMultiplier;
	public transformForward speedScr;
	public AudioSource audioS;
	public GameObject cessna;
	public GameObject c241;
	public GameObject AN24PB;
	public GameObject Boeing747;
	public GameObject militaryTransport;
	public GameObject stealthJet;
	public GameObject stealthBomber;
	public GameObject MQ9Drone;
	float pitchSpeed;
	bool soundOn;

	public AudioClip cessnaC;
	public AudioClip c241C;
	public AudioClip AN24PBC;
	public AudioClip Boeing747C;
	public AudioClip militaryTransportC;
	public AudioClip stealthJetC;
	public AudioClip stealthBomberC;
	public AudioClip MQ9DroneC;

	void Start () {
		StartCoroutine("planeCheck");
	}
	// Update is called once per frame
	void Update () {
		// Example: a cessna with the handle at y = 0 targets 94 and gains at most 3 per second.
		speed = Mathf.MoveTowards(speed, transform.localPosition.y + throttleMultiplier, accelerationMultiplier * Time.deltaTime);
		speedScr.speed = speed;
		// Pitch is speed divided by the plane's pitch divisor, e.g. 94 / 75 ≈ 1.25.
		if(soundOn)
		audioS.pitch = (float)speedScr.speed  / pitchSpeed;
	}
	IEnumerator planeCheck(){
		yield return new WaitForSeconds(0.15f);
		// soundOn is raised before pitchSpeed is set, but no yield lies between them, so Update
		// never divides by the initial zero.
		soundOn = true;

		if(cessna.activeInHierarchy)
		{
			accelerationMultiplier = 3;
			throttleMultiplier = 94;
			pitchSpeed = 75f;
			audioS.clip = cessnaC;
			audioS.Play();
		}
		if(c241.activeInHierarchy)
		{
			accelerationMultiplier = 3;
			throttleMultiplier = 110;
			pitchSpeed = 75f;
			audioS.clip = c241C;
			audioS.Play();
		}
		if(AN24PB.activeInHierarchy)
		{
			accelerationMultiplier = 3;
			throttleMultiplier = 125;
			pitchSpeed = 100f;
			audioS.clip = AN24PBC;
			audioS.Play();
		}
		if(Boeing747.activeInHierarchy)
		{
			accelerationMultiplier = 3.5f;
			throttleMultiplier = 137;
			pitchSpeed = 80f;
			audioS.clip = Boeing747C;
			audioS.Play();
		}

		if(militaryTransport.activeInHierarchy)
		{
			accelerationMultiplier = 1;
			throttleMultiplier = 74;
			pitchSpeed = 55f;
			audioS.clip = militaryTransportC;
			audioS.Play();

		}
		if(stealthJet.activeInHierarchy)
		{
			accelerationMultiplier = 6;
			throttleMultiplier = 425;
			pitchSpeed = 250f;
			audioS.clip = stealthJetC;
			audioS.Play();
		}

		if(stealthBomber.activeInHierarchy)
		{
			accelerationMultiplier = 3.5f;
			throttleMultiplier = 150;
			pitchSpeed = 75f;
			audioS.clip = stealthBomberC;
			audioS.Play();
		}
		if(MQ9Drone.activeInHierarchy)
		{
			accelerationMultiplier = 5;
			throttleMultiplier = 300;
			pitchSpeed = 400f;
			audioS.clip = MQ9DroneC;
			audioS.Play();
		}
		else{speedScr.speed = 0;}
	}

}
