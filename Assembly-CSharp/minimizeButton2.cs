using UnityEngine;

/// <summary>
/// Hides the whole HUD in one tap, including itself, minButton and camButton, when this object is
/// tagged "Player".
/// </summary>
public class minimizeButton2 : MonoBehaviour
{
	public GameObject menuBar1;
	public GameObject menuBar2;
	public Renderer altText;
	public Renderer altNum;
	public Renderer latText;
	public GameObject adsButton;
	public Renderer latNum;
	public Renderer longText;
	public Renderer longNum;
	public Renderer speedText;
	public Renderer speedNum;
	public GameObject camType;
	public GameObject throttleObj;
	public GameObject searcherObj;
	public GameObject logbookObj;
	public GameObject roadIcon;
	public GameObject ToDIcon;
	public GameObject mini;
	public GameObject backCam;
	public GameObject coll;
	public GameObject optionMenu;
	public GameObject minButton;
	public GameObject camButton;

	void OnMouseDown () 
	{
		if (this.gameObject.tag == "Player") 
		{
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
			searcherObj.SetActive (false);
			throttleObj.SetActive (false);
			logbookObj.SetActive (false);
			camType.SetActive (false);
			roadIcon.SetActive (false);
			mini.SetActive (false);
			backCam.SetActive (false);
			ToDIcon.SetActive (false);
			adsButton.SetActive (false);
			coll.SetActive (false);
			optionMenu.SetActive (false);
			// After this the object is inactive and cannot take taps, so showing the HUD again has
			// to happen elsewhere.
			this.gameObject.SetActive (false);
			minButton.SetActive (false);
			camButton.SetActive (false);
		}
	}
} 
