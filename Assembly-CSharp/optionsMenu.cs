using UnityEngine;
using Wrld;

/// <summary>
/// Opens the options menu by Escape or by a tap on the object tagged "optionMenu", pausing flight
/// control and hiding the HUD.
/// </summary>
public class optionsMenu : MonoBehaviour
{
	public AudioSource thisS;
	public GameObject menuBar1;
	public GameObject menuBar2;
	public Renderer altText;
	public Renderer altNum;
	public Renderer latText;
	public Renderer latNum;
	public Renderer longText;
	public Renderer longNum;
	public Renderer speedText;
	public Renderer speedNum;
	public GameObject camType;
	public GameObject statsObj;
	public GameObject throttleObj;
	public GameObject searcherObj;
	public GameObject logbookObj;
	public GameObject roadIcon;
	public GameObject ToDIcon;
	public GameObject adsButton;
	public GameObject mini;
	public GameObject backCam;
	public GameObject coll;
	public GameObject minimizeButtonObj;
	public GameObject optionMenuObj;
	public GameObject optionBackground;
	public GameObject cameraButton;
	public FlyCameraBehaviour flyScr;

	void Update () 
	{
		// Escape is read on every frame, so this also runs while the menu is already open, in the
		// same frame as optionsMenuCancel's own Escape check.
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			optionBackground.SetActive (true);
			// Disabling the fly camera script stops flight input while the menu is open.
			flyScr.enabled = false;
			thisS.Play ();
			menuBar1.SetActive (false);
			menuBar2.SetActive (false);
			altText.enabled = false;
			altNum.enabled = false;
			latText.enabled = false;
			latNum.enabled = false;
			longText.enabled = false;
			longNum.enabled = false;
			speedText.enabled = false;
			speedNum.enabled = false;
			adsButton.SetActive (false);
			searcherObj.SetActive (false);
			throttleObj.SetActive (false);
			logbookObj.SetActive (false);
			camType.SetActive (false);
			roadIcon.SetActive (false);
			mini.SetActive (false);
			backCam.SetActive (false);
			ToDIcon.SetActive (false);
			coll.SetActive (false);
			minimizeButtonObj.SetActive (false);
			// Hides its own button so it cannot be tapped a second time while the menu is open.
			optionMenuObj.SetActive (false);
			cameraButton.SetActive (false);
		}
	}

	void OnMouseDown () 
	{
		if (this.gameObject.tag == "optionMenu") 
		{
			optionBackground.SetActive (true);
			flyScr.enabled = false;
			thisS.Play ();
			menuBar1.SetActive (false);
			menuBar2.SetActive (false);
			altText.enabled = false;
			altNum.enabled = false;
			latText.enabled = false;
			latNum.enabled = false;
			longText.enabled = false;
			longNum.enabled = false;
			speedText.enabled = false;
			speedNum.enabled = false;
			adsButton.SetActive (false);
			searcherObj.SetActive (false);
			throttleObj.SetActive (false);
			logbookObj.SetActive (false);
			camType.SetActive (false);
			roadIcon.SetActive (false);
			mini.SetActive (false);
			backCam.SetActive (false);
			ToDIcon.SetActive (false);
			coll.SetActive (false);
			minimizeButtonObj.SetActive (false);
			optionMenuObj.SetActive (false);
			cameraButton.SetActive (false);
		}
	}
} 
