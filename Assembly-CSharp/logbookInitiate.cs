/*
 * Opens the logbook view when its button is tapped, but only if no touch is still moving after a
 * short delay, so a drag across the button does not open it. Opening shows the logbook coordinates
 * and hides the HUD objects and coordinate-jump collider that logbookCancel later restores. It
 * also tints the title, underline, circles and lines green.
 */
using UnityEngine;
using System.Collections;

public class logbookInitiate : MonoBehaviour {

	public GameObject logbookCoords;
	public Collider coordJump;
	public AudioSource thisS;

	public TextMesh title;
	public TextMesh underline;
	public Renderer circle1;
	public Renderer circle2;
	public Renderer circle3;
	public Renderer line1;
	public Renderer line2;
	public Renderer line3;
	public GameObject camSwitch;
	public GameObject minimizer;
	public GameObject timeSwitch;
	public GameObject adsButton;
	public GameObject adsGO;
	public GameObject roads;
	public GameObject camType;
	public GameObject mini;
	public GameObject backCam;
	public GameObject coll;
	public GameObject optionMenu;
	public Material greenM;

	public bool anim;


	void Update () {
		// anim follows the last touch checked this frame. Began or Moved sets it, Ended clears it,
		// and Stationary or Canceled leave it unchanged.
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved) {
				anim = true;
			}

			if (touch.phase == TouchPhase.Ended) {
				anim = false;
			}
		}
	}

	void OnMouseDown() {
		if (gameObject.tag == "logbookInitiate") {
			StartCoroutine ("touchCheck");
		}
	}

	IEnumerator touchCheck() {
		// The 0.1-second wait gives Update a chance to see whether the touch behind the tap ended
		// or kept moving.
		yield return new WaitForSeconds (0.1f);
		if (!anim) {
			thisS.Play ();
			logbookCoords.SetActive (true);
			camSwitch.SetActive (false);
			minimizer.SetActive (false);
			timeSwitch.SetActive (false);
			roads.SetActive (false);
			camType.SetActive (false);
			coordJump.enabled = false;
			mini.SetActive (false);
			backCam.SetActive (false);
			adsButton.SetActive (false);
			coll.SetActive (false);
			optionMenu.SetActive (false);
			adsGO.SetActive (false);
			title.color = Color.green;
			underline.color = Color.green;

			circle1.sharedMaterial = greenM;
			circle2.sharedMaterial = greenM;
			circle3.sharedMaterial = greenM;
			line1.sharedMaterial = greenM;
			line2.sharedMaterial = greenM;
			line3.sharedMaterial = greenM;

		}
	}		
}
