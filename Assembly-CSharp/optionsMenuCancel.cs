using UnityEngine;
using Wrld;

/// <summary>
/// Closes the options menu by Escape or by a tap on the object tagged "optionMenuCancel", giving
/// back flight control and the HUD.
/// </summary>
public class optionsMenuCancel : MonoBehaviour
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
	public GameObject throttleObj;
	public GameObject searcherObj;
	public GameObject adsButton;
	public GameObject logbookObj;
	public GameObject roadIcon;
	public GameObject ToDIcon;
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
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			// Each step here reverses a matching step in optionsMenu; keep the two object lists in
			// step when either one changes.
			optionBackground.SetActive (false);
			// Re-enables flight input that optionsMenu turned off.
			flyScr.enabled = true;
			thisS.Play ();
			menuBar1.SetActive (true);
			menuBar2.SetActive (true);
			altText.enabled = true;
			altNum.enabled = true;
			latText.enabled = true;
			latNum.enabled = true;
			longText.enabled = true;
			longNum.enabled = true;
			speedText.enabled = true;
			speedNum.enabled = true;
			searcherObj.SetActive (true);
			throttleObj.SetActive (true);
			logbookObj.SetActive (true);
			camType.SetActive (true);
			roadIcon.SetActive (true);
			mini.SetActive (true);
			backCam.SetActive (true);
			ToDIcon.SetActive (true);
			adsButton.SetActive (true);
			coll.SetActive (true);
			minimizeButtonObj.SetActive (true);
			// Brings back the button that opens the options menu.
			optionMenuObj.SetActive (true);
			cameraButton.SetActive (true);
		}
	}

	void OnMouseDown () 
	{
		if (this.gameObject.tag == "optionMenuCancel") 
		{
			optionBackground.SetActive (false);
			flyScr.enabled = true;
			thisS.Play ();
			menuBar1.SetActive (true);
			menuBar2.SetActive (true);
			altText.enabled = true;
			altNum.enabled = true;
			latText.enabled = true;
			latNum.enabled = true;
			longText.enabled = true;
			longNum.enabled = true;
			speedText.enabled = true;
			speedNum.enabled = true;
			searcherObj.SetActive (true);
			throttleObj.SetActive (true);
			logbookObj.SetActive (true);
			camType.SetActive (true);
			roadIcon.SetActive (true);
			mini.SetActive (true);
			backCam.SetActive (true);
			ToDIcon.SetActive (true);
			adsButton.SetActive (true);
			coll.SetActive (true);
			minimizeButtonObj.SetActive (true);
			optionMenuObj.SetActive (true);
			cameraButton.SetActive (true);
		}
	}
} 
