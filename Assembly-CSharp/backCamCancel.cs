/*
 * Reverses the backCam switch: mini renders into rend again, the cancel object hides, camSwit
 * shows and pinchScr2 takes over from pinchScr. Escape triggers this with no tag check; a click
 * needs the "backCamCancel" tag.
 */
using UnityEngine;

public class backCamCancel : MonoBehaviour {

	public Camera mini;
	public GameObject backCamCa;
	public RenderTexture rend;
	public GameObject camSwit;

	public pinchZoom pinchScr;
	public pinchZoom pinchScr2;

	public AudioSource thisS; 

	void Update(){
		if (Input.GetKeyDown (KeyCode.Escape) ) {
			thisS.Play ();
			mini.targetTexture = rend;
			backCamCa.gameObject.SetActive (false);
			camSwit.gameObject.SetActive (true);

			pinchScr.enabled = false;
			pinchScr2.enabled = true;
		}
	}
	void OnMouseDown () {
		if(this.gameObject.tag == "backCamCancel"){
			thisS.Play ();
			mini.targetTexture = rend;
			backCamCa.gameObject.SetActive (false);
			camSwit.gameObject.SetActive (true);
			pinchScr.enabled = false;
			pinchScr2.enabled = true;
		}
	}
}
