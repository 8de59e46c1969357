/*
 * Cycles through eight plane prefabs in a fixed loop, driven by clicks on a next sprite and a back
 * sprite that both carry this component. A click reads this object's tag and starts the coroutine
 * for the plane to show. That coroutine swaps the info panel, spawns the plane and its info, hands
 * the new plane to planeScr and retags this button and the opposite one so the following click
 * moves one step further. It also restarts runwayPitch on the plane being left. Spawned objects
 * are renamed so later transitions can find them with GameObject.Find, which ties every coroutine
 * to the exact names the others write. Both buttons' colliders stay off for waitTime seconds
 * during each transition, and this button's collider for four seconds after Start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class planeSwitchRunway : MonoBehaviour {

	/// <summary>
	/// nextS plays at the start of every forward coroutine and backS at the start of every _B
	/// coroutine.
	/// </summary>
	public AudioSource nextS, backS;

	/// <summary>
	/// Not kept between clicks: every transition overwrites lerpScr and runScr with the components
	/// found on the outgoing plane's runway object, so values set in the Inspector are replaced on
	/// the first click.
	/// </summary>
	public transformForward_Lerp lerpScr;
	public runwayPitch runScr;
	/// <summary>
	/// Receives each freshly spawned runway plane through its plane field; the earlier reference is
	/// overwritten.
	/// </summary>
	public loadChicagoInitiate planeScr;

	/// <summary>
	/// Seconds that both buttons' colliders stay disabled after the outgoing plane's runwayPitch is
	/// restarted; clicks in that window do not reach OnMouseDown.
	/// </summary>
	public float waitTime;

	/// <summary>
	/// Tinted green when a transition starts and set back to white after the 0.1 second wait,
	/// giving a short flash.
	/// </summary>
	public SpriteRenderer thisSprite;

	/// <summary>
	/// Info prefabs, one per plane. Each is spawned at its matching Transform on the next line and
	/// renamed, and the next transition finds the copy by that name and destroys it.
	/// </summary>
	public GameObject CessnaInfo, c241Info, AN24PB_Info, Boeing_Info, Transport_Info, StealthJet_Info, StealthBomber_Info, MQ9_Info;
	public Transform CessnaInfoSpawn, c241InfoSpawn, AN24PBInfoSpawn, BoeingInfoSpawn, TransportInfoSpawn, StealthJetInfoSpawn, StealthBomberInfoSpawn, MQ9InfoSpawn;

	/// <summary>
	/// Plane spawn points in cycle order: spawnPoint1 for the small plane through spawnPoint8 for
	/// MQ9Drone.
	/// </summary>
	public Transform spawnPoint1, spawnPoint2, spawnPoint3, spawnPoint4, spawnPoint5, spawnPoint6, spawnPoint7, spawnPoint8;
	/// <summary>
	/// Only the back coroutines use nextButton: they retag it and toggle its SphereCollider, so it
	/// must have one.
	/// </summary>
	public GameObject nextButton;
	/// <summary>
	/// Selects the forward table in OnMouseDown; those branches run only when this flag is set and
	/// the tag matches.
	/// </summary>
	public bool nextB;
	/// <summary>
	/// Only the forward coroutines use backButton, retagging it to the plane just shown and
	/// toggling its SphereCollider.
	/// </summary>
	public GameObject backButton;
	/// <summary>
	/// Selects the back table in OnMouseDown, which maps the shown plane's tag to the coroutine of
	/// the plane before it.
	/// </summary>
	public bool backB;
	/// <summary>
	/// Prefabs for the eight planes, plus playButton. Each transition moves playButton's
	/// localPosition: the medium and large planes use their own offsets and the other six share
	/// one.
	/// </summary>
	public GameObject smallPassengerPlane, mediumPassengerPlane, largePassengerPlane, boeingPassengerPlane, playButton, militaryTransportPlane, stealthJetPlane, stealthBomberPlane, MQ9Drone;

	/// <summary>
	/// Per-plane moveTowards components. Each transition sets target on four of these sixteen
	/// references to targetSwitch1 or targetSwitch2 and enables them.
	/// </summary>
	public moveTowards smallPassengerPlane_MT_NB, mediumPassengerPlane_MT_NB, largePassengerPlane_MT_NB, boeingPassengerPlane_MT_NB, militaryTransportPlane_MT_NB, stealthJetPlane_MT_NB, stealthBomberPlane_MT_NB, MQ9Drone_MT_NB;
	/// <summary>
	/// Which four references a transition touches depends on direction and on each plane's place
	/// relative to the one shown, as traced in smallPlane and smallPlane_B.
	/// </summary>
	public moveTowards smallPassengerPlane_MT_BB, mediumPassengerPlane_MT_BB, largePassengerPlane_MT_BB, boeingPassengerPlane_MT_BB, militaryTransportPlane_MT_BB, stealthJetPlane_MT_BB, stealthBomberPlane_MT_BB, MQ9Drone_MT_BB;

	/// <summary>
	/// These eight strings must equal the literal tags the coroutines write, in cycle order:
	/// Cessna, mediumPassengerPlane, largePassengerPlane, boeingPassengerPlane,
	/// militaryTransportPlane, stealthJet, stealthBomber, MQ-9. For example, MQ9_Drone retags this
	/// button to Cessna, so the following forward click reaches smallPlane only if smallPlaneTag is
	/// Cessna. Unity also requires every tag to exist in the project's tag list before it is
	/// assigned.
	/// </summary>
	public string smallPlaneTag = string.Empty;
	public string mediumPlaneTag = string.Empty;
	public string largePlaneTag = string.Empty;
	public string boeingPlaneTag = string.Empty;
	public string militaryTransportPlaneTag = string.Empty;
	public string militaryStealthJetTag = string.Empty;
	public string militaryBomberPlaneTag = string.Empty;
	public string MQ9DroneTag = string.Empty;

	/// <summary>
	/// Only starts startDelay, which keeps this button unclickable for its first four seconds.
	/// </summary>
	void Start()
	{
		// Coroutines here are started by string name, so each string must match a method name
		// exactly; a renamed method is not caught at compile time.
		StartCoroutine("startDelay");
	}

	/// <summary>
	/// Unity calls this for a click over this object's collider. Each coroutine changes tags only
	/// after its first yield, so every check in one call sees the tag as it was at the click. With
	/// distinct tag strings, at most one branch per table starts per click.
	/// </summary>
	void OnMouseDown(){
		// Forward table: the tag names the plane to show next, and the coroutine for that same
		// plane runs.
		if (this.gameObject.tag == smallPlaneTag && nextB) {
			StartCoroutine ("smallPlane");
		}
		if (this.gameObject.tag == mediumPlaneTag && nextB) {
			StartCoroutine ("mediumPlane");
		}
		if (this.gameObject.tag == largePlaneTag && nextB) {
			StartCoroutine ("largePlane");
		}
		if (this.gameObject.tag == boeingPlaneTag && nextB) {
			StartCoroutine ("boeingPlane");
		}
		if (this.gameObject.tag == militaryTransportPlaneTag && nextB) {
			StartCoroutine ("transportPlane");
		}
		if (this.gameObject.tag == militaryStealthJetTag && nextB) {
			StartCoroutine ("stealthJet");
		}
		if (this.gameObject.tag == militaryBomberPlaneTag && nextB) {
			StartCoroutine ("stealthBomber");
		}
		if (this.gameObject.tag == MQ9DroneTag && nextB) {
			StartCoroutine ("MQ9_Drone");
		}



		// Back table: the tag names the plane now shown, and the coroutine of the plane before it
		// runs, wrapping at the ends. For example, a back tag equal to smallPlaneTag starts
		// MQ9_Drone_B.
		if (this.gameObject.tag == smallPlaneTag && backB) {
			StartCoroutine ("MQ9_Drone_B");
		}
		if (this.gameObject.tag == mediumPlaneTag && backB) {
			StartCoroutine ("smallPlane_B");
		}
		if (this.gameObject.tag == largePlaneTag && backB) {
			StartCoroutine ("mediumPlane_B");
		}
		if (this.gameObject.tag == boeingPlaneTag && backB) {
			StartCoroutine ("largePlane_B");
		}
		if (this.gameObject.tag == militaryTransportPlaneTag && backB) {
			StartCoroutine ("boeingPlane_B");
		}
		if (this.gameObject.tag == militaryStealthJetTag && backB) {
			StartCoroutine ("transportPlane_B");
		}
		if (this.gameObject.tag == militaryBomberPlaneTag && backB) {
			StartCoroutine ("stealthJet_B");
		}
		if (this.gameObject.tag == MQ9DroneTag && backB) {
			StartCoroutine ("stealthBomber_B");
		}
	}

	/// <summary>
	/// Forward transition from the MQ-9 drone to the small plane. Every coroutine repeats this
	/// sequence: sound and green tint, removal of any earlier copy of the incoming plane, a 0.1
	/// second wait, moveTowards retargeting, info swap, play button move, retagging, spawning, then
	/// restarting the outgoing plane's runwayPitch while both buttons are locked.
	/// </summary>
	IEnumerator smallPlane()
	{
		nextS.Play ();
		thisSprite.color = Color.green;
		// Removes a leftover object with the incoming plane's name, so that after spawning,
		// GameObject.Find by this name returns the new instance rather than an older copy.
		GameObject destroyPDummy = GameObject.Find ("Small Passenger Plane_Runway");
		if (destroyPDummy) {
			Destroy (destroyPDummy);
		}

		// Destroy takes effect at the end of the frame, so this wait also lets the old copy
		// disappear before a new object takes its name.
		yield return new WaitForSeconds (0.1f);

		// Forward pattern, with X the plane being shown: X_NB gets targetSwitch1, the next plane's
		// _NB gets targetSwitch2, the previous plane's _BB gets targetSwitch2 and the one before
		// that gets targetSwitch1. Here X is the small plane, next is medium, previous is MQ9Drone
		// and the one before that is the stealth bomber.
		smallPassengerPlane_MT_NB.target = smallPassengerPlane_MT_NB.targetSwitch1;
		mediumPassengerPlane_MT_NB.target = mediumPassengerPlane_MT_NB.targetSwitch2;
		MQ9Drone_MT_BB.target = MQ9Drone_MT_BB.targetSwitch2;
		stealthBomberPlane_MT_BB.target = stealthBomberPlane_MT_BB.targetSwitch1;
		mediumPassengerPlane_MT_NB.enabled = true;
		smallPassengerPlane_MT_NB.enabled = true;
		stealthBomberPlane_MT_BB.enabled = true;
		MQ9Drone_MT_BB.enabled = true;

		// Ends the green tint set before the wait, so the flash lasts about 0.1 seconds.
		thisSprite.color = Color.white;
		//PLANE INFO


		GameObject destroyI = GameObject.Find ("MQ-9Reaper_Info");
		// Removes the outgoing plane's info panel, found by the name MQ9_Drone and MQ9_Drone_B
		// give it.
		Destroy (destroyI);

		// The play button offset shared by six of the eight planes.
		playButton.gameObject.transform.localPosition = new Vector3 (0.435f, -0.279f, 0.152f);

		// Retags this forward button to the next plane and the back button to the plane now shown.
		// Next then leads to mediumPlane and back leads to MQ9_Drone_B.
		this.gameObject.tag = "mediumPassengerPlane";
		backButton.tag = "Cessna";
		//SPAWN DAS PLANES
		GameObject planeDup = Instantiate (smallPassengerPlane, spawnPoint1.transform.position, spawnPoint1.transform.rotation) as GameObject;
		// Spawns the info prefab at its own spawn Transform; the plane itself comes from
		// smallPassengerPlane at spawnPoint1.
		GameObject planeInfoDup = Instantiate (CessnaInfo, CessnaInfoSpawn.transform.position, CessnaInfoSpawn.transform.rotation) as GameObject;

		// Instantiate appends (Clone) to names. These exact names are what later transitions pass
		// to GameObject.Find, both for removal and for restarting runwayPitch.
		planeDup.name = "Small Passenger Plane_Runway";
		planeInfoDup.name = "Cessna_Info"; 

		// From here planeScr refers to the newly spawned plane.
		planeScr.plane = planeDup;  
		//PLANE TRANSFORMATION

		this.gameObject.GetComponent<SphereCollider> ().enabled = false;
		// Both buttons are locked together, so neither direction can start a second transition
		// while this one runs.
		backButton.gameObject.GetComponent<SphereCollider> ().enabled = false;

		// Looks up the outgoing MQ-9 drone by the name MQ9_Drone assigned. That object must exist
		// under this name for both lookups to succeed.
		lerpScr = GameObject.Find("MQ-9 Drone_Runway").GetComponent<transformForward_Lerp>();
		runScr = GameObject.Find("MQ-9 Drone_Runway").GetComponent<runwayPitch>();
		// Reactivates the outgoing plane's lerp: decrease is cleared and a non-positive speed is
		// raised to 1. A speed of 0 or -2 becomes 1, while 0.5 or 3 is kept.
		if (lerpScr) {
			lerpScr.decrease = false;
			if(lerpScr.speed <= 0)
			{
				lerpScr.speed = 1;
			}
		}

		// Restarts the outgoing plane's runwayPitch from t = 0 with next set.
		runScr.t = 0;
		runScr.next = true;

		// With waitTime 2, the coroutine finishes about 2.1 seconds after the click, and the
		// buttons are off for the last 2 of those.
		yield return new WaitForSeconds(waitTime);

		// Unlocks both buttons; the tags set above now route the next click.
		this.gameObject.GetComponent<SphereCollider> ().enabled = true;
		backButton.gameObject.GetComponent<SphereCollider> ().enabled = true;
	}

	/// <summary>
	/// Forward transition from the small plane to the medium plane. Unlike smallPlane, it retargets
	/// the moveTowards components before the 0.1 second wait rather than after it.
	/// </summary>
	IEnumerator mediumPlane()
	{
		nextS.Play ();
		thisSprite.color = Color.green;
		GameObject destroyPDummy = GameObject.Find ("Medium Passenger Plane_Runway");
		if (destroyPDummy) {
			Destroy (destroyPDummy);
		}


		// Forward pattern with the medium plane shown: medium _NB targetSwitch1, large _NB
		// targetSwitch2, small _BB targetSwitch2, MQ9Drone _BB targetSwitch1.
		largePassengerPlane_MT_NB.target = largePassengerPlane_MT_NB.targetSwitch2;
		smallPassengerPlane_MT_BB.target = smallPassengerPlane_MT_BB.targetSwitch2;
		mediumPassengerPlane_MT_NB.target = mediumPassengerPlane_MT_NB.targetSwitch1;
		MQ9Drone_MT_BB.target = MQ9Drone_MT_BB.targetSwitch1;

		mediumPassengerPlane_MT_NB.enabled = true;
		MQ9Drone_MT_BB.enabled = true;
		largePassengerPlane_MT_NB.enabled = true;
		smallPassengerPlane_MT_BB.enabled = true;
			
		yield return new WaitForSeconds(0.1f);
		thisSprite.color = Color.white;
		//PLANE INFO


		GameObject destroyI = GameObject.Find ("Cessna_Info");
		// Removes the small plane's info, which smallPlane and smallPlane_B name Cessna_Info.
		Destroy (destroyI);

		// Offset used only while the medium plane is shown, here and in mediumPlane_B.
		playButton.gameObject.transform.localPosition = new Vector3 (0.254f, -0.103f, 0.137f);

		// Next now leads to largePlane, and back, tagged with mediumPlaneTag's value, leads to
		// smallPlane_B.
		this.gameObject.tag = "largePassengerPlane";
		backButton.gameObject.tag = "mediumPassengerPlane";
		//SPAWN DAS PLANES
		GameObject planeDup = Instantiate (mediumPassengerPlane, spawnPoint2.transform.position, spawnPoint2.transform.rotation) as GameObject;
		GameObject planeInfoDup = Instantiate (c241Info, c241InfoSpawn.transform.position, c241InfoSpawn.transform.rotation) as GameObject;

		planeDup.name = "Medium Passenger Plane_Runway";
		planeInfoDup.name = "c241_Info";

		planeScr.plane = planeDup;  
		//PLANE TRANSFORMATION

		this.gameObject.GetComponent<SphereCollider> ().enabled = false;
		backButton.gameObject.GetComponent<SphereCollider> ().enabled = false;

		// The outgoing small plane is found by the name smallPlane and MQ9_Drone_B give it.
		lerpScr = GameObject.Find("Small Passenger Plane_Runway").GetComponent<transformForward_Lerp>();
		runScr = GameObject.Find("Small Passenger Plane_Runway").GetComponent<runwayPitch>();
		if (lerpScr) {
			lerpScr.decrease = false;
			if(lerpScr.speed <= 0)
			{
				lerpScr.speed = 1;
			}
		}

		runScr.t = 0;
		runScr.next = true;

		yield return new WaitForSeconds(waitTime);
		
		this.gameObject.GetComponent<SphereCollider> ().enabled = true;
		backButton.gameObject.GetComponent<SphereCollider> ().enabled = true;
	}

	/// <summary>
	/// Forward transition from the medium plane to the large plane; it retargets after the wait, as
	/// smallPlane does.
	/// </summary>
	IEnumerator largePlane()
	{
		nextS.Play ();
		thisSprite.color = Color.green;
		GameObject destroyPDummy = GameObject.Find ("Large Passenger Plane_Runway");
		if (destroyPDummy) {
			Destroy (destroyPDummy);
		}

		yield return new WaitForSeconds (0.1f);

		// Large plane shown: large _NB targetSwitch1, Boeing _NB targetSwitch2, medium _BB
		// targetSwitch2, small _BB targetSwitch1.
		boeingPassengerPlane_MT_NB.target = boeingPassengerPlane_MT_NB.targetSwitch2;
		smallPassengerPlane_MT_BB.target = smallPassengerPlane_MT_BB.targetSwitch1;
		largePassengerPlane_MT_NB.target = largePassengerPlane_MT_NB.targetSwitch1;
		mediumPassengerPlane_MT_BB.target = mediumPassengerPlane_MT_BB.targetSwitch2;

		boeingPassengerPlane_MT_NB.enabled = true;
		smallPassengerPlane_MT_BB.enabled = true;
		mediumPassengerPlane_MT_BB.enabled = true;
		mediumPassengerPlane_MT_NB.enabled = true;

		thisSprite.color = Color.white;
		//PLANE INFO


		GameObject destroyI = GameObject.Find ("c241_Info");
		Destroy (destroyI);

		// Offset used only while the large plane is shown, here and in largePlane_B.
		playButton.gameObject.transform.localPosition = new Vector3 (0.399f, -0.263f, 0.13f);

		// Next leads to boeingPlane; back, tagged largePassengerPlane, leads to mediumPlane_B.
		this.gameObject.tag = "boeingPassengerPlane";
		backButton.tag = "largePassengerPlane";
		//SPAWN DAS PLANES
		GameObject planeDup = Instantiate (largePassengerPlane, spawnPoint3.transform.position, spawnPoint3.transform.rotation) as GameObject;
		GameObject planeInfoDup = Instantiate (AN24PB_Info, AN24PBInfoSpawn.transform.position, AN24PBInfoSpawn.transform.rotation) as GameObject;

		planeDup.name = "Large Passenger Plane_Runway";
		planeInfoDup.name = "AN-24PB_Info"; 

		planeScr.plane = planeDup;  
		//PLANE TRANSFORMATION

		this.gameObject.GetComponent<SphereCollider> ().enabled = false;
		backButton.gameObject.GetComponent<SphereCollider> ().enabled = false;


		// The outgoing plane is the medium one spawned by mediumPlane or mediumPlane_B.
		lerpScr = GameObject.Find("Medium Passenger Plane_Runway").GetComponent<transformForward_Lerp>();
		runScr = GameObject.Find("Medium Passenger Plane_Runway").GetComponent<runwayPitch>();
		if (lerpScr) {
			lerpScr.decrease = false;
			if(lerpScr.speed <= 0)
			{
				lerpScr.speed = 1;
			}
		}

		runScr.t = 0;
		runScr.next = true;

		yield return new WaitForSeconds(waitTime);

		this.gameObject.GetComponent<SphereCollider> ().enabled = true;
		backButton.gameObject.GetComponent<SphereCollider> ().enabled = true;
	}

	/// <summary>
	/// Forward transition from the large plane to the Boeing.
	/// </summary>
	IEnumerator boeingPlane()
	{
		nextS.Play ();
		thisSprite.color = Color.green;
		GameObject destroyPDummy = GameObject.Find ("Boeing Passenger Plane_Runway");
		if (destroyPDummy) {
			Destroy (destroyPDummy);
		}

		yield return new WaitForSeconds (0.1f);

		// Boeing shown: Boeing _NB targetSwitch1, transport _NB targetSwitch2, large _BB
		// targetSwitch2, medium _BB targetSwitch1.
		boeingPassengerPlane_MT_NB.target = boeingPassengerPlane_MT_NB.targetSwitch1;
		militaryTransportPlane_MT_NB.target = militaryTransportPlane_MT_NB.targetSwitch2;
		largePassengerPlane_MT_BB.target = largePassengerPlane_MT_BB.targetSwitch2;
		mediumPassengerPlane_MT_BB.target = mediumPassengerPlane_MT_BB.targetSwitch1;

		boeingPassengerPlane_MT_NB.enabled = true;
		militaryTransportPlane_MT_NB.enabled = true;
		largePassengerPlane_MT_BB.enabled = true;
		mediumPassengerPlane_MT_BB.enabled = true;
		thisSprite.color = Color.white;


		// AN-24PB_Info is the name largePlane and largePlane_B give the large plane's info.
		GameObject destroyI = GameObject.Find ("AN-24PB_Info");
		Destroy (destroyI);

		playButton.gameObject.transform.localPosition = new Vector3 (0.435f, -0.279f, 0.152f);

		// Next leads to transportPlane, back to largePlane_B.
		this.gameObject.tag = "militaryTransportPlane";
		backButton.tag = "boeingPassengerPlane";
		//SPAWN DAS PLANES
		GameObject planeDup = Instantiate (boeingPassengerPlane, spawnPoint4.transform.position, spawnPoint4.transform.rotation) as GameObject;
		GameObject planeInfoDup = Instantiate (Boeing_Info, BoeingInfoSpawn.transform.position, BoeingInfoSpawn.transform.rotation) as GameObject;

		planeDup.name = "Boeing Passenger Plane_Runway";
		planeInfoDup.name = "Boeing_Info";

		planeScr.plane = planeDup;
		//PLANE TRANSFORMATION

		this.gameObject.GetComponent<SphereCollider> ().enabled = false;
		backButton.gameObject.GetComponent<SphereCollider> ().enabled = false;


		// The outgoing plane is the large one from largePlane or mediumPlane_B.
		lerpScr = GameObject.Find("Large Passenger Plane_Runway").GetComponent<transformForward_Lerp>();
		runScr = GameObject.Find("Large Passenger Plane_Runway").GetComponent<runwayPitch>();
		if (lerpScr) {
			lerpScr.decrease = false;
			if(lerpScr.speed <= 0)
			{
				lerpScr.speed = 1;
			}
		}

		runScr.t = 0;
		runScr.next = true;

		yield return new WaitForSeconds(waitTime);

		this.gameObject.GetComponent<SphereCollider> ().enabled = true;
		backButton.gameObject.GetComponent<SphereCollider> ().enabled = true;
	}

	/// <summary>
	/// Forward transition from the Boeing to the military transport.
	/// </summary>
	IEnumerator transportPlane()
	{
		nextS.Play ();
		thisSprite.color = Color.green;
		GameObject destroyPDummy = GameObject.Find ("Military Transport Plane_Runway");
		if (destroyPDummy) {
			Destroy (destroyPDummy);
		}

		yield return new WaitForSeconds (0.1f);

		// Transport shown: transport _NB targetSwitch1, stealth jet _NB targetSwitch2, Boeing _BB
		// targetSwitch2, large _BB targetSwitch1.
		boeingPassengerPlane_MT_BB.target = boeingPassengerPlane_MT_BB.targetSwitch2;
		militaryTransportPlane_MT_NB.target = militaryTransportPlane_MT_NB.targetSwitch1;
		stealthJetPlane_MT_NB.target = stealthJetPlane_MT_NB.targetSwitch2;
		largePassengerPlane_MT_BB.target = largePassengerPlane_MT_BB.targetSwitch1;

		boeingPassengerPlane_MT_BB.enabled = true;
		militaryTransportPlane_MT_NB.enabled = true;
		stealthJetPlane_MT_NB.enabled = true;
		largePassengerPlane_MT_BB.enabled = true;
		thisSprite.color = Color.white;


		GameObject destroyI = GameObject.Find ("Boeing_Info");
		Destroy (destroyI);

		playButton.gameObject.transform.localPosition = new Vector3 (0.435f, -0.279f, 0.152f);

		// Next leads to stealthJet, back to boeingPlane_B.
		this.gameObject.tag = "stealthJet";
		backButton.tag = "militaryTransportPlane";
		//SPAWN DAS PLANES
		GameObject planeDup = Instantiate (militaryTransportPlane, spawnPoint5.transform.position, spawnPoint5.transform.rotation) as GameObject;
		GameObject planeInfoDup = Instantiate (Transport_Info, TransportInfoSpawn.transform.position, TransportInfoSpawn.transform.rotation) as GameObject;

		planeDup.name = "Military Transport Plane_Runway";
		// This name differs from the prefab field name Transport_Info; stealthJet and
		// boeingPlane_B look the panel up as MilitaryTransport_Info.
		planeInfoDup.name = "MilitaryTransport_Info"; 

		planeScr.plane = planeDup;  
		//PLANE TRANSFORMATION

		this.gameObject.GetComponent<SphereCollider> ().enabled = false;
		backButton.gameObject.GetComponent<SphereCollider> ().enabled = false;


		// The outgoing plane is the Boeing from boeingPlane or largePlane_B.
		lerpScr = GameObject.Find("Boeing Passenger Plane_Runway").GetComponent<transformForward_Lerp>();
		runScr = GameObject.Find("Boeing Passenger Plane_Runway").GetComponent<runwayPitch>();
		if (lerpScr) {
			lerpScr.decrease = false;
			if(lerpScr.speed <= 0)
			{
				lerpScr.speed = 1;
			}
		}

		runScr.t = 0;
		runScr.next = true;

		yield return new WaitForSeconds(waitTime);

		this.gameObject.GetComponent<SphereCollider> ().enabled = true;
		backButton.gameObject.GetComponent<SphereCollider> ().enabled = true;
	}

	/// <summary>
	/// Forward transition from the military transport to the stealth jet.
	/// </summary>
	IEnumerator stealthJet()
	{
		nextS.Play ();
		thisSprite.color = Color.green;
		GameObject destroyPDummy = GameObject.Find ("Stealth Jet_Runway");
		if (destroyPDummy) {
			Destroy (destroyPDummy);
		}

		yield return new WaitForSeconds (0.1f);

		// Stealth jet shown: jet _NB targetSwitch1, bomber _NB targetSwitch2, transport _BB
		// targetSwitch2, Boeing _BB targetSwitch1.
		boeingPassengerPlane_MT_BB.target = boeingPassengerPlane_MT_BB.targetSwitch1;
		stealthBomberPlane_MT_NB.target = stealthBomberPlane_MT_NB.targetSwitch2;
		stealthJetPlane_MT_NB.target = stealthJetPlane_MT_NB.targetSwitch1;
		militaryTransportPlane_MT_BB.target = militaryTransportPlane_MT_BB.targetSwitch2;

		boeingPassengerPlane_MT_BB.enabled = true;
		militaryTransportPlane_MT_BB.enabled = true;
		stealthJetPlane_MT_NB.enabled = true;
		stealthBomberPlane_MT_NB.enabled = true;
		thisSprite.color = Color.white;


		GameObject destroyI = GameObject.Find ("MilitaryTransport_Info");
		Destroy (destroyI);

		playButton.gameObject.transform.localPosition = new Vector3 (0.435f, -0.279f, 0.152f);

		// Next leads to stealthBomber, back to transportPlane_B.
		this.gameObject.tag = "stealthBomber";
		backButton.tag = "stealthJet";
		//SPAWN DAS PLANES
		GameObject planeDup = Instantiate (stealthJetPlane, spawnPoint6.transform.position, spawnPoint6.transform.rotation) as GameObject;
		GameObject planeInfoDup = Instantiate (StealthJet_Info, StealthJetInfoSpawn.transform.position, StealthJetInfoSpawn.transform.rotation) as GameObject;

		planeDup.name = "Stealth Jet_Runway";
		planeInfoDup.name = "StealthJet_Info"; 

		planeScr.plane = planeDup;  
		//PLANE TRANSFORMATION


		this.gameObject.GetComponent<SphereCollider> ().enabled = false;
		backButton.gameObject.GetComponent<SphereCollider> ().enabled = false;


		// The outgoing plane is the transport from transportPlane or boeingPlane_B.
		lerpScr = GameObject.Find("Military Transport Plane_Runway").GetComponent<transformForward_Lerp>();
		runScr = GameObject.Find("Military Transport Plane_Runway").GetComponent<runwayPitch>();
		if (lerpScr) {
			lerpScr.decrease = false;
			if(lerpScr.speed <= 0)
			{
				lerpScr.speed = 1;
			}
		}

		runScr.t = 0;
		runScr.next = true;

		yield return new WaitForSeconds(waitTime);

		this.gameObject.GetComponent<SphereCollider> ().enabled = true;
		backButton.gameObject.GetComponent<SphereCollider> ().enabled = true;
	}

	/// <summary>
	/// Forward transition from the stealth jet to the stealth bomber.
	/// </summary>
	IEnumerator stealthBomber()
	{
		nextS.Play ();
		thisSprite.color = Color.green;
		GameObject destroyPDummy = GameObject.Find ("Stealth Bomber_Runway");
		if (destroyPDummy) {
			Destroy (destroyPDummy);
		}

		yield return new WaitForSeconds (0.1f);

		// Bomber shown: bomber _NB targetSwitch1, MQ9Drone _NB targetSwitch2, jet _BB
		// targetSwitch2, transport _BB targetSwitch1.
		militaryTransportPlane_MT_BB.target = militaryTransportPlane_MT_BB.targetSwitch1;
		stealthBomberPlane_MT_NB.target = stealthBomberPlane_MT_NB.targetSwitch1;
		MQ9Drone_MT_NB.target = MQ9Drone_MT_NB.targetSwitch2;
		stealthJetPlane_MT_BB.target = stealthJetPlane_MT_BB.targetSwitch2;

		stealthBomberPlane_MT_NB.enabled = true;
		stealthJetPlane_MT_BB.enabled = true;
		MQ9Drone_MT_NB.enabled = true;
		militaryTransportPlane_MT_BB.enabled = true;
		thisSprite.color = Color.white;


		GameObject destroyI = GameObject.Find ("StealthJet_Info");
		Destroy (destroyI);

		playButton.gameObject.transform.localPosition = new Vector3 (0.435f, -0.279f, 0.152f);

		// MQ-9 is the value MQ9DroneTag must hold. Next leads to MQ9_Drone and back leads to
		// stealthJet_B.
		this.gameObject.tag = "MQ-9";
		backButton.tag = "stealthBomber";
		//SPAWN DAS PLANES
		GameObject planeDup = Instantiate (stealthBomberPlane, spawnPoint7.transform.position, spawnPoint7.transform.rotation) as GameObject;
		GameObject planeInfoDup = Instantiate (StealthBomber_Info, StealthBomberInfoSpawn.transform.position, StealthBomberInfoSpawn.transform.rotation) as GameObject;

		planeDup.name = "Stealth Bomber_Runway";
		planeInfoDup.name = "StealthBomber_Info"; 

		planeScr.plane = planeDup;  
		//PLANE TRANSFORMATION


		this.gameObject.GetComponent<SphereCollider> ().enabled = false;
		backButton.gameObject.GetComponent<SphereCollider> ().enabled = false;


		// The outgoing plane is the stealth jet from stealthJet or transportPlane_B.
		lerpScr = GameObject.Find("Stealth Jet_Runway").GetComponent<transformForward_Lerp>();
		runScr = GameObject.Find("Stealth Jet_Runway").GetComponent<runwayPitch>();
		if (lerpScr) {
			lerpScr.decrease = false;
			if(lerpScr.speed <= 0)
			{
				lerpScr.speed = 1;
			}
		}

		runScr.t = 0;
		runScr.next = true;

		yield return new WaitForSeconds(waitTime);

		this.gameObject.GetComponent<SphereCollider> ().enabled = true;
		backButton.gameObject.GetComponent<SphereCollider> ().enabled = true;
	}

	/// <summary>
	/// Forward transition from the stealth bomber to the MQ-9 drone, the last step before the cycle
	/// wraps.
	/// </summary>
	IEnumerator MQ9_Drone()
	{
		nextS.Play ();
		thisSprite.color = Color.green;
		GameObject destroyPDummy = GameObject.Find ("MQ-9 Drone_Runway");
		if (destroyPDummy) {
			Destroy (destroyPDummy);
		}

		yield return new WaitForSeconds (0.1f);

		// MQ-9 shown: MQ9Drone _NB targetSwitch1, small _NB targetSwitch2 since the small plane
		// follows it, bomber _BB targetSwitch2, jet _BB targetSwitch1.
		smallPassengerPlane_MT_NB.target = smallPassengerPlane_MT_NB.targetSwitch2;
		stealthBomberPlane_MT_BB.target = stealthBomberPlane_MT_BB.targetSwitch2;
		MQ9Drone_MT_NB.target = MQ9Drone_MT_NB.targetSwitch1;
		stealthJetPlane_MT_BB.target = stealthJetPlane_MT_BB.targetSwitch1;

		stealthBomberPlane_MT_BB.enabled = true;
		stealthJetPlane_MT_BB.enabled = true;
		MQ9Drone_MT_NB.enabled = true;
		smallPassengerPlane_MT_NB.enabled = true;
		thisSprite.color = Color.white;


		GameObject destroyI = GameObject.Find ("StealthBomber_Info");
		Destroy (destroyI);

		playButton.gameObject.transform.localPosition = new Vector3 (0.435f, -0.279f, 0.152f);

		// Wraps the cycle: next is tagged Cessna so it reaches smallPlane, and back gets MQ-9 for
		// stealthBomber_B.
		this.gameObject.tag = "Cessna";
		backButton.tag = "MQ-9";
		//SPAWN DAS PLANES
		GameObject planeDup = Instantiate (MQ9Drone, spawnPoint8.transform.position, spawnPoint8.transform.rotation) as GameObject;
		GameObject planeInfoDup = Instantiate (MQ9_Info, MQ9InfoSpawn.transform.position, MQ9InfoSpawn.transform.rotation) as GameObject;

		planeDup.name = "MQ-9 Drone_Runway";
		// MQ-9Reaper_Info is the name that smallPlane and stealthBomber_B later destroy.
		planeInfoDup.name = "MQ-9Reaper_Info"; 

		planeScr.plane = planeDup;  
		//PLANE TRANSFORMATION

		this.gameObject.GetComponent<SphereCollider> ().enabled = false;
		backButton.gameObject.GetComponent<SphereCollider> ().enabled = false;

		// The outgoing plane is the stealth bomber from stealthBomber or stealthJet_B.
		lerpScr = GameObject.Find("Stealth Bomber_Runway").GetComponent<transformForward_Lerp>();
		runScr = GameObject.Find("Stealth Bomber_Runway").GetComponent<runwayPitch>();
		if (lerpScr) {
			lerpScr.decrease = false;
			if(lerpScr.speed <= 0)
			{
				lerpScr.speed = 1;
			}
		}

		runScr.t = 0;
		runScr.next = true;

		yield return new WaitForSeconds(waitTime);

		this.gameObject.GetComponent<SphereCollider> ().enabled = true;
		backButton.gameObject.GetComponent<SphereCollider> ().enabled = true;
	}



	//BACK
	IEnumerator smallPlane_B()
	{
		// Back transition from the medium plane to the small plane, started when the back button
		// carries mediumPlaneTag. Back coroutines mirror the forward ones but play backS and retag
		// nextButton instead of backButton. They restart runwayPitch on the plane being left,
		// which is the next one in cycle order.
		backS.Play ();
		thisSprite.color = Color.green;
		GameObject destroyPDummy = GameObject.Find ("Small Passenger Plane_Runway");
		if (destroyPDummy) {
			Destroy (destroyPDummy);
		}


		// Back pattern, with X the plane being shown: X_BB gets targetSwitch1, the previous
		// plane's _BB targetSwitch2, the next plane's _NB targetSwitch2 and the one after that
		// targetSwitch1. Here previous is MQ9Drone, next is medium and the one after is large. As
		// in mediumPlane, this step runs before the wait.
		MQ9Drone_MT_BB.target = MQ9Drone_MT_BB.targetSwitch2;
		mediumPassengerPlane_MT_NB.target = mediumPassengerPlane_MT_NB.targetSwitch2;
		smallPassengerPlane_MT_BB.target = smallPassengerPlane_MT_BB.targetSwitch1;
		largePassengerPlane_MT_NB.target = largePassengerPlane_MT_NB.targetSwitch1;

		MQ9Drone_MT_BB.enabled = true;
		mediumPassengerPlane_MT_NB.enabled = true;
		smallPassengerPlane_MT_BB.enabled = true;
		largePassengerPlane_MT_NB.enabled = true;

		yield return new WaitForSeconds(0.1f);
		thisSprite.color = Color.white;
		//PLANE INFO


		GameObject destroyI = GameObject.Find ("c241_Info");
		// Removes the medium plane's info that was on show.
		Destroy (destroyI);

		playButton.gameObject.transform.localPosition = new Vector3 (0.435f, -0.279f, 0.152f);

		// This back button now stands for the small plane, so back leads to MQ9_Drone_B, and
		// nextButton is tagged for mediumPlane.
		this.gameObject.tag = "Cessna";
		nextButton.tag = "mediumPassengerPlane";
		//SPAWN DAS PLANES
		GameObject planeDup = Instantiate (smallPassengerPlane, spawnPoint1.transform.position, spawnPoint1.transform.rotation) as GameObject;
		GameObject planeInfoDup = Instantiate (CessnaInfo, CessnaInfoSpawn.transform.position, CessnaInfoSpawn.transform.rotation) as GameObject;

		planeDup.name = "Small Passenger Plane_Runway";
		planeInfoDup.name = "Cessna_Info"; 

		planeScr.plane = planeDup;  
		//PLANE TRANSFORMATION

		this.gameObject.GetComponent<SphereCollider> ().enabled = false;
		nextButton.gameObject.GetComponent<SphereCollider> ().enabled = false;

		// The medium plane being left is not destroyed here, only restarted through runwayPitch;
		// the next transition that shows it again removes the copy by name.
		lerpScr = GameObject.Find("Medium Passenger Plane_Runway").GetComponent<transformForward_Lerp>();
		runScr = GameObject.Find("Medium Passenger Plane_Runway").GetComponent<runwayPitch>();
		if (lerpScr) {
			lerpScr.decrease = false;
			if(lerpScr.speed <= 0)
			{
				lerpScr.speed = 1;
			}
		}

		runScr.t = 0;
		runScr.next = true;

		// Unlike the forward coroutines, this one locks nextButton together with this button for
		// waitTime seconds.
		yield return new WaitForSeconds(waitTime);

		this.gameObject.GetComponent<SphereCollider> ().enabled = true;
		nextButton.gameObject.GetComponent<SphereCollider> ().enabled = true;
	}

	/// <summary>
	/// Back transition from the large plane to the medium plane, started by largePlaneTag on the
	/// back button.
	/// </summary>
	IEnumerator mediumPlane_B()
	{
		backS.Play ();
		thisSprite.color = Color.green;
		GameObject destroyPDummy = GameObject.Find ("Medium Passenger Plane_Runway");
		if (destroyPDummy) {
			Destroy (destroyPDummy);
		}

		yield return new WaitForSeconds (0.1f);

		// Medium shown: medium _BB targetSwitch1, small _BB targetSwitch2, large _NB
		// targetSwitch2, Boeing _NB targetSwitch1.
		boeingPassengerPlane_MT_NB.target = boeingPassengerPlane_MT_NB.targetSwitch1;
		mediumPassengerPlane_MT_BB.target = mediumPassengerPlane_MT_BB.targetSwitch1;
		smallPassengerPlane_MT_BB.target = smallPassengerPlane_MT_BB.targetSwitch2;
		largePassengerPlane_MT_NB.target = largePassengerPlane_MT_NB.targetSwitch2;

		boeingPassengerPlane_MT_NB.enabled = true;
		mediumPassengerPlane_MT_BB.enabled = true;
		smallPassengerPlane_MT_BB.enabled = true;
		largePassengerPlane_MT_NB.enabled = true;
		thisSprite.color = Color.white;


		// Removes the large plane's info that was on show.
		GameObject destroyI = GameObject.Find ("AN-24PB_Info");
		Destroy (destroyI);

		playButton.gameObject.transform.localPosition = new Vector3 (0.254f, -0.103f, 0.137f);

		// Back leads to smallPlane_B next time, and nextButton to largePlane.
		this.gameObject.tag = "mediumPassengerPlane";
		nextButton.tag = "largePassengerPlane";
		//SPAWN DAS PLANES
		GameObject planeDup = Instantiate (mediumPassengerPlane, spawnPoint2.transform.position, spawnPoint2.transform.rotation) as GameObject;
		GameObject planeInfoDup = Instantiate (c241Info, c241InfoSpawn.transform.position, c241InfoSpawn.transform.rotation) as GameObject;

		planeDup.name = "Medium Passenger Plane_Runway";
		planeInfoDup.name = "c241_Info"; 

		planeScr.plane = planeDup;  
		//PLANE TRANSFORMATION
		this.gameObject.GetComponent<SphereCollider> ().enabled = false;
		nextButton.gameObject.GetComponent<SphereCollider> ().enabled = false;

		// The plane being left is the large one.
		lerpScr = GameObject.Find("Large Passenger Plane_Runway").GetComponent<transformForward_Lerp>();
		runScr = GameObject.Find("Large Passenger Plane_Runway").GetComponent<runwayPitch>();
		if (lerpScr) {
			lerpScr.decrease = false;
			if(lerpScr.speed <= 0)
			{
				lerpScr.speed = 1;
			}
		}

		runScr.t = 0;
		runScr.next = true;

		yield return new WaitForSeconds(waitTime);

		this.gameObject.GetComponent<SphereCollider> ().enabled = true;
		nextButton.gameObject.GetComponent<SphereCollider> ().enabled = true;
	}

	/// <summary>
	/// Back transition from the Boeing to the large plane, started by boeingPlaneTag.
	/// </summary>
	IEnumerator largePlane_B()
	{
		backS.Play ();
		thisSprite.color = Color.green;
		GameObject destroyPDummy = GameObject.Find ("Large Passenger Plane_Runway");
		if (destroyPDummy) {
			Destroy (destroyPDummy);
		}

		yield return new WaitForSeconds (0.1f);

		// Large shown: large _BB targetSwitch1, medium _BB targetSwitch2, Boeing _NB
		// targetSwitch2, transport _NB targetSwitch1.
		boeingPassengerPlane_MT_NB.target = boeingPassengerPlane_MT_NB.targetSwitch2;
		mediumPassengerPlane_MT_BB.target = mediumPassengerPlane_MT_BB.targetSwitch2;
		militaryTransportPlane_MT_NB.target = militaryTransportPlane_MT_NB.targetSwitch1;
		largePassengerPlane_MT_BB.target = largePassengerPlane_MT_BB.targetSwitch1;

		boeingPassengerPlane_MT_NB.enabled = true;
		mediumPassengerPlane_MT_BB.enabled = true;
		militaryTransportPlane_MT_NB.enabled = true;
		largePassengerPlane_MT_BB.enabled = true;
		thisSprite.color = Color.white;


		// Removes the Boeing's info that was on show.
		GameObject destroyI = GameObject.Find ("Boeing_Info");
		Destroy (destroyI);

		playButton.gameObject.transform.localPosition = new Vector3 (0.399f, -0.263f, 0.13f);

		// Back leads to mediumPlane_B, and nextButton to boeingPlane.
		this.gameObject.tag = "largePassengerPlane";
		nextButton.tag = "boeingPassengerPlane";
		//SPAWN DAS PLANES
		GameObject planeDup = Instantiate (largePassengerPlane, spawnPoint3.transform.position, spawnPoint3.transform.rotation) as GameObject;
		GameObject planeInfoDup = Instantiate (AN24PB_Info, AN24PBInfoSpawn.transform.position, AN24PBInfoSpawn.transform.rotation) as GameObject;

		planeDup.name = "Large Passenger Plane_Runway";
		planeInfoDup.name = "AN-24PB_Info"; 

		planeScr.plane = planeDup;  
		//PLANE TRANSFORMATION
		this.gameObject.GetComponent<SphereCollider> ().enabled = false;
		nextButton.gameObject.GetComponent<SphereCollider> ().enabled = false;

		// The plane being left is the Boeing.
		lerpScr = GameObject.Find("Boeing Passenger Plane_Runway").GetComponent<transformForward_Lerp>();
		runScr = GameObject.Find("Boeing Passenger Plane_Runway").GetComponent<runwayPitch>();
		if (lerpScr) {
			lerpScr.decrease = false;
			if(lerpScr.speed <= 0)
			{
				lerpScr.speed = 1;
			}
		}

		runScr.t = 0;
		runScr.next = true;

		yield return new WaitForSeconds(waitTime);

		this.gameObject.GetComponent<SphereCollider> ().enabled = true;
		nextButton.gameObject.GetComponent<SphereCollider> ().enabled = true;
	}

	/// <summary>
	/// Back transition from the military transport to the Boeing, started by
	/// militaryTransportPlaneTag.
	/// </summary>
	IEnumerator boeingPlane_B()
	{
		backS.Play ();
		thisSprite.color = Color.green;
		GameObject destroyPDummy = GameObject.Find ("Boeing Passenger Plane_Runway");
		if (destroyPDummy) {
			Destroy (destroyPDummy);
		}

		yield return new WaitForSeconds (0.1f);

		// Boeing shown: Boeing _BB targetSwitch1, large _BB targetSwitch2, transport _NB
		// targetSwitch2, jet _NB targetSwitch1.
		boeingPassengerPlane_MT_BB.target = boeingPassengerPlane_MT_BB.targetSwitch1;
		stealthJetPlane_MT_NB.target = stealthJetPlane_MT_NB.targetSwitch1;
		militaryTransportPlane_MT_NB.target = militaryTransportPlane_MT_NB.targetSwitch2;
		largePassengerPlane_MT_BB.target = largePassengerPlane_MT_BB.targetSwitch2;

		boeingPassengerPlane_MT_BB.enabled = true;
		stealthJetPlane_MT_NB.enabled = true;
		militaryTransportPlane_MT_NB.enabled = true;
		largePassengerPlane_MT_BB.enabled = true;
		thisSprite.color = Color.white;


		// Uses the MilitaryTransport_Info name that transportPlane and transportPlane_B assign.
		GameObject destroyI = GameObject.Find ("MilitaryTransport_Info");
		Destroy (destroyI);

		playButton.gameObject.transform.localPosition = new Vector3 (0.435f, -0.279f, 0.152f);

		// Back leads to largePlane_B, and nextButton to transportPlane.
		this.gameObject.tag = "boeingPassengerPlane";
		nextButton.tag = "militaryTransportPlane";
		//SPAWN DAS PLANES
		GameObject planeDup = Instantiate (boeingPassengerPlane, spawnPoint4.transform.position, spawnPoint4.transform.rotation) as GameObject;
		GameObject planeInfoDup = Instantiate (Boeing_Info, BoeingInfoSpawn.transform.position, BoeingInfoSpawn.transform.rotation) as GameObject;

		planeDup.name = "Boeing Passenger Plane_Runway";
		planeInfoDup.name = "Boeing_Info";

		planeScr.plane = planeDup;
		//PLANE TRANSFORMATION
		this.gameObject.GetComponent<SphereCollider> ().enabled = false;
		nextButton.gameObject.GetComponent<SphereCollider> ().enabled = false;

		// The plane being left is the transport.
		lerpScr = GameObject.Find("Military Transport Plane_Runway").GetComponent<transformForward_Lerp>();
		runScr = GameObject.Find("Military Transport Plane_Runway").GetComponent<runwayPitch>();
		if (lerpScr) {
			lerpScr.decrease = false;
			if(lerpScr.speed <= 0)
			{
				lerpScr.speed = 1;
			}
		}

		runScr.t = 0;
		runScr.next = true;

		yield return new WaitForSeconds(waitTime);

		this.gameObject.GetComponent<SphereCollider> ().enabled = true;
		nextButton.gameObject.GetComponent<SphereCollider> ().enabled = true;
	}

	/// <summary>
	/// Back transition from the stealth jet to the military transport, started by
	/// militaryStealthJetTag.
	/// </summary>
	IEnumerator transportPlane_B()
	{
		backS.Play ();
		thisSprite.color = Color.green;
		GameObject destroyPDummy = GameObject.Find ("Military Transport Plane_Runway");
		if (destroyPDummy) {
			Destroy (destroyPDummy);
		}

		yield return new WaitForSeconds (0.1f);

		// Transport shown: transport _BB targetSwitch1, Boeing _BB targetSwitch2, jet _NB
		// targetSwitch2, bomber _NB targetSwitch1.
		militaryTransportPlane_MT_BB.target = militaryTransportPlane_MT_BB.targetSwitch1;
		stealthBomberPlane_MT_NB.target = stealthBomberPlane_MT_NB.targetSwitch1;
		boeingPassengerPlane_MT_BB.target = boeingPassengerPlane_MT_BB.targetSwitch2;
		stealthJetPlane_MT_NB.target = stealthJetPlane_MT_NB.targetSwitch2;

		stealthBomberPlane_MT_NB.enabled = true;
		stealthJetPlane_MT_NB.enabled = true;
		boeingPassengerPlane_MT_BB.enabled = true;
		militaryTransportPlane_MT_BB.enabled = true;
		thisSprite.color = Color.white;
		//PLANE INFO


		GameObject destroyI = GameObject.Find ("StealthJet_Info");
		Destroy (destroyI);

		playButton.gameObject.transform.localPosition = new Vector3 (0.435f, -0.279f, 0.152f);

		// Back leads to boeingPlane_B, and nextButton to stealthJet.
		this.gameObject.tag = "militaryTransportPlane";
		nextButton.tag = "stealthJet";
		//SPAWN DAS PLANES
		GameObject planeDup = Instantiate (militaryTransportPlane, spawnPoint5.transform.position, spawnPoint5.transform.rotation) as GameObject;
		GameObject planeInfoDup = Instantiate (Transport_Info, TransportInfoSpawn.transform.position, TransportInfoSpawn.transform.rotation) as GameObject;

		planeDup.name = "Military Transport Plane_Runway";
		planeInfoDup.name = "MilitaryTransport_Info"; 

		planeScr.plane = planeDup;  
		//PLANE TRANSFORMATION
		this.gameObject.GetComponent<SphereCollider> ().enabled = false;
		nextButton.gameObject.GetComponent<SphereCollider> ().enabled = false;

		// The plane being left is the stealth jet.
		lerpScr = GameObject.Find("Stealth Jet_Runway").GetComponent<transformForward_Lerp>();
		runScr = GameObject.Find("Stealth Jet_Runway").GetComponent<runwayPitch>();
		if (lerpScr) {
			lerpScr.decrease = false;
			if(lerpScr.speed <= 0)
			{
				lerpScr.speed = 1;
			}
		}

		runScr.t = 0;
		runScr.next = true;

		yield return new WaitForSeconds(waitTime);

		this.gameObject.GetComponent<SphereCollider> ().enabled = true;
		nextButton.gameObject.GetComponent<SphereCollider> ().enabled = true;
	}

	/// <summary>
	/// Back transition from the stealth bomber to the stealth jet, started by
	/// militaryBomberPlaneTag.
	/// </summary>
	IEnumerator stealthJet_B()
	{
		backS.Play ();
		thisSprite.color = Color.green;
		GameObject destroyPDummy = GameObject.Find ("Stealth Jet_Runway");
		if (destroyPDummy) {
			Destroy (destroyPDummy);
		}

		yield return new WaitForSeconds (0.1f);

		// Jet shown: jet _BB targetSwitch1, transport _BB targetSwitch2, bomber _NB targetSwitch2,
		// MQ9Drone _NB targetSwitch1.
		militaryTransportPlane_MT_BB.target = militaryTransportPlane_MT_BB.targetSwitch2;
		stealthBomberPlane_MT_NB.target = stealthBomberPlane_MT_NB.targetSwitch2;
		MQ9Drone_MT_NB.target = MQ9Drone_MT_NB.targetSwitch1;
		stealthJetPlane_MT_BB.target = stealthJetPlane_MT_BB.targetSwitch1;

		stealthBomberPlane_MT_NB.enabled = true;
		stealthJetPlane_MT_BB.enabled = true;
		MQ9Drone_MT_NB.enabled = true;
		militaryTransportPlane_MT_BB.enabled = true;
		thisSprite.color = Color.white;
		//PLANE INFO

		GameObject destroyI = GameObject.Find ("StealthBomber_Info");
		Destroy (destroyI);

		playButton.gameObject.transform.localPosition = new Vector3 (0.435f, -0.279f, 0.152f);

		// Back leads to transportPlane_B, and nextButton to stealthBomber.
		this.gameObject.tag = "stealthJet";
		nextButton.tag = "stealthBomber";
		//SPAWN DAS PLANES
		GameObject planeDup = Instantiate (stealthJetPlane, spawnPoint6.transform.position, spawnPoint6.transform.rotation) as GameObject;
		GameObject planeInfoDup = Instantiate (StealthJet_Info, StealthJetInfoSpawn.transform.position, StealthJetInfoSpawn.transform.rotation) as GameObject;

		planeDup.name = "Stealth Jet_Runway";
		planeInfoDup.name = "StealthJet_Info"; 

		planeScr.plane = planeDup;  
		//PLANE TRANSFORMATION
		this.gameObject.GetComponent<SphereCollider> ().enabled = false;
		nextButton.gameObject.GetComponent<SphereCollider> ().enabled = false;

		// The plane being left is the stealth bomber.
		lerpScr = GameObject.Find("Stealth Bomber_Runway").GetComponent<transformForward_Lerp>();
		runScr = GameObject.Find("Stealth Bomber_Runway").GetComponent<runwayPitch>();
		if (lerpScr) {
			lerpScr.decrease = false;
			if(lerpScr.speed <= 0)
			{
				lerpScr.speed = 1;
			}
		}

		runScr.t = 0;
		runScr.next = true;

		yield return new WaitForSeconds(waitTime);

		this.gameObject.GetComponent<SphereCollider> ().enabled = true;
		nextButton.gameObject.GetComponent<SphereCollider> ().enabled = true;
	}

	/// <summary>
	/// Back transition from the MQ-9 drone to the stealth bomber, started by MQ9DroneTag.
	/// </summary>
	IEnumerator stealthBomber_B()
	{
		backS.Play ();
		thisSprite.color = Color.green;
		GameObject destroyPDummy = GameObject.Find ("Stealth Bomber_Runway");
		if (destroyPDummy) {
			Destroy (destroyPDummy);
		}

		yield return new WaitForSeconds (0.1f);

		// Bomber shown: bomber _BB targetSwitch1, jet _BB targetSwitch2, MQ9Drone _NB
		// targetSwitch2, small _NB targetSwitch1 since the cycle wraps after the drone.
		smallPassengerPlane_MT_NB.target = smallPassengerPlane_MT_NB.targetSwitch1;
		stealthBomberPlane_MT_BB.target = stealthBomberPlane_MT_BB.targetSwitch1;
		MQ9Drone_MT_NB.target = MQ9Drone_MT_NB.targetSwitch2;
		stealthJetPlane_MT_BB.target = stealthJetPlane_MT_BB.targetSwitch2;

		stealthBomberPlane_MT_BB.enabled = true;
		stealthJetPlane_MT_BB.enabled = true;
		MQ9Drone_MT_NB.enabled = true;
		smallPassengerPlane_MT_NB.enabled = true;
		// Finds the MQ-9 info panel that was on show; it is destroyed two lines down.
		GameObject destroyI = GameObject.Find ("MQ-9Reaper_Info");
		thisSprite.color = Color.white;
		Destroy (destroyI);

		playButton.gameObject.transform.localPosition = new Vector3 (0.435f, -0.279f, 0.152f);

		// Back leads to stealthJet_B, and nextButton to MQ9_Drone.
		this.gameObject.tag = "stealthBomber";
		nextButton.tag = "MQ-9";
		//SPAWN DAS PLANES
		GameObject planeDup = Instantiate (stealthBomberPlane, spawnPoint7.transform.position, spawnPoint7.transform.rotation) as GameObject;
		GameObject planeInfoDup = Instantiate (StealthBomber_Info, StealthBomberInfoSpawn.transform.position, StealthBomberInfoSpawn.transform.rotation) as GameObject;

		planeDup.name = "Stealth Bomber_Runway";
		planeInfoDup.name = "StealthBomber_Info"; 

		planeScr.plane = planeDup;  
		//PLANE TRANSFORMATION
		this.gameObject.GetComponent<SphereCollider> ().enabled = false;
		nextButton.gameObject.GetComponent<SphereCollider> ().enabled = false;

		// The plane being left is the MQ-9 drone.
		lerpScr = GameObject.Find("MQ-9 Drone_Runway").GetComponent<transformForward_Lerp>();
		runScr = GameObject.Find("MQ-9 Drone_Runway").GetComponent<runwayPitch>();
		if (lerpScr) {
			lerpScr.decrease = false;
			if(lerpScr.speed <= 0)
			{
				lerpScr.speed = 1;
			}
		}

		runScr.t = 0;
		runScr.next = true;

		yield return new WaitForSeconds(waitTime);

		this.gameObject.GetComponent<SphereCollider> ().enabled = true;
		nextButton.gameObject.GetComponent<SphereCollider> ().enabled = true;
	}

	/// <summary>
	/// Back transition from the small plane to the MQ-9 drone, wrapping from the start of the cycle
	/// to its end; started by smallPlaneTag on the back button.
	/// </summary>
	IEnumerator MQ9_Drone_B()
	{
		backS.Play ();
		thisSprite.color = Color.green;
		GameObject destroyPDummy = GameObject.Find ("MQ-9 Drone_Runway");
		if (destroyPDummy) {
			Destroy (destroyPDummy);
		}

		yield return new WaitForSeconds (0.1f);

		// MQ-9 shown: MQ9Drone _BB targetSwitch1, bomber _BB targetSwitch2, small _NB
		// targetSwitch2, medium _NB targetSwitch1.
		smallPassengerPlane_MT_NB.target = smallPassengerPlane_MT_NB.targetSwitch2;
		stealthBomberPlane_MT_BB.target = stealthBomberPlane_MT_BB.targetSwitch2;
		MQ9Drone_MT_BB.target = MQ9Drone_MT_BB.targetSwitch1;
		mediumPassengerPlane_MT_NB.target = mediumPassengerPlane_MT_NB.targetSwitch1;

		stealthBomberPlane_MT_BB.enabled = true;
		mediumPassengerPlane_MT_NB.enabled = true;
		MQ9Drone_MT_BB.enabled = true;
		smallPassengerPlane_MT_NB.enabled = true;
		thisSprite.color = Color.white;


		GameObject destroyI = GameObject.Find ("Cessna_Info");
		Destroy (destroyI);

		playButton.gameObject.transform.localPosition = new Vector3 (0.435f, -0.279f, 0.152f);

		// Back now carries MQ-9, leading to stealthBomber_B, and nextButton carries Cessna,
		// leading to smallPlane.
		this.gameObject.tag = "MQ-9";
		nextButton.tag = "Cessna";
		//SPAWN DAS PLANES
		GameObject planeDup = Instantiate (MQ9Drone, spawnPoint8.transform.position, spawnPoint8.transform.rotation) as GameObject;
		GameObject planeInfoDup = Instantiate (MQ9_Info, MQ9InfoSpawn.transform.position, MQ9InfoSpawn.transform.rotation) as GameObject;

		planeDup.name = "MQ-9 Drone_Runway";
		planeInfoDup.name = "MQ-9Reaper_Info"; 

		planeScr.plane = planeDup;  
		//PLANE TRANSFORMATION
		this.gameObject.GetComponent<SphereCollider> ().enabled = false;
		nextButton.gameObject.GetComponent<SphereCollider> ().enabled = false;

		// The plane being left is the small one.
		lerpScr = GameObject.Find("Small Passenger Plane_Runway").GetComponent<transformForward_Lerp>();
		runScr = GameObject.Find("Small Passenger Plane_Runway").GetComponent<runwayPitch>();
		if (lerpScr) {
			lerpScr.decrease = false;
			if(lerpScr.speed <= 0)
			{
				lerpScr.speed = 1;
			}
		}

		runScr.t = 0;
		runScr.next = true;

		yield return new WaitForSeconds(waitTime);

		this.gameObject.GetComponent<SphereCollider> ().enabled = true;
		nextButton.gameObject.GetComponent<SphereCollider> ().enabled = true;
	}

	/// <summary>
	/// Keeps this button's collider off for four seconds after Start so early clicks do not reach
	/// OnMouseDown. Transitions later toggle the same collider.
	/// </summary>
	IEnumerator startDelay()
	{
		this.gameObject.GetComponent<SphereCollider> ().enabled = false;
		yield return new WaitForSeconds (4);
		this.gameObject.GetComponent<SphereCollider> ().enabled = true;
	}
}
