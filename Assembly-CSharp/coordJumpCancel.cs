/*
 * When the cancel button is tapped, hides the coordinate entry panel and restores the controls
 * that coordJumpInitiate hid. It also resets the jump button's tag to coordJumpInitiate and turns
 * its icon white again, so the next tap opens the panel instead of performing a jump.
 */
using UnityEngine;

public class coordJumpCancel : MonoBehaviour {

	public AudioSource thisS;
	public GameObject coordRoot;
	public GameObject minimize;
	public GameObject coordJumper;
	public GameObject camSwitch;
	public Collider logBookC;
	public SpriteRenderer icon;
	public GameObject adsButton;
	public GameObject mini;
	public GameObject backCam;
	public Collider coll;
	public GameObject optionMenu;
	
	void OnMouseDown(){
		if (gameObject.tag == "coordJumpCancel") {
			thisS.Play ();
			coordRoot.SetActive (false);
			minimize.SetActive (true);
			camSwitch.SetActive (true);
			optionMenu.SetActive (true);
			adsButton.SetActive (true);
			mini.SetActive (true);
			coll.enabled = true;
			backCam.SetActive (true);
			coordJumper.tag = "coordJumpInitiate";
			logBookC.enabled=true;
			icon.color = Color.white;
		}
	}
}
