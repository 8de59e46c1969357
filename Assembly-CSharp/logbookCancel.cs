/*
 * Closes the logbook view on tap. It hides the root and switches back on each HUD object and the
 * coordinate-jump collider that logbookInitiate turns off. It also restores white to the title,
 * underline, circles and lines.
 */
using UnityEngine;

public class logbookCancel : MonoBehaviour {

	public GameObject logbookRoot;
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
	public GameObject adsButton;
	public GameObject minimizer;
	public GameObject timeSwitch;
	public GameObject roads;
	public GameObject camType;
	public GameObject backCam;
	public GameObject mini;
	public GameObject coll;
	public GameObject optionMenu;
	public GameObject adsGO;
	public Material whiteM;




	void OnMouseDown () {
		if (gameObject.tag == "logbookCancel") {
			thisS.Play ();
			logbookRoot.gameObject.SetActive (false);
			camSwitch.SetActive (true);
			minimizer.SetActive (true);
			timeSwitch.SetActive (true);
			adsGO.SetActive (true);
			roads.SetActive (true);
			optionMenu.SetActive (true);
			camType.SetActive (true);
			coordJump.enabled = true;
			mini.SetActive (true);
			adsButton.SetActive (true);
			backCam.SetActive (true);
			coll.SetActive (true);
			title.color = Color.white;
			underline.color = Color.white;

			// sharedMaterial swaps the material asset on each renderer without making a
			// per-renderer copy, and whiteM replaces the greenM set when the logbook opened.
			circle1.sharedMaterial = whiteM;
			circle2.sharedMaterial = whiteM;
			circle3.sharedMaterial = whiteM;
			line1.sharedMaterial = whiteM;
			line2.sharedMaterial = whiteM;
			line3.sharedMaterial = whiteM;



		}
	}		
}
