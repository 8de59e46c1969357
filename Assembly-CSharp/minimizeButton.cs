using UnityEngine;
using System.Collections;


/// <summary>
/// Cycles the HUD through three states stored in this object's tag: None, Some, All, then back to
/// None.
/// </summary>
public class minimizeButton : MonoBehaviour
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
	public GameObject logbookObj;
	public GameObject roadIcon;
	public GameObject adsButton;
	public GameObject ToDIcon;
	public GameObject mini;
	public GameObject backCam;
	public GameObject coll;
	public GameObject optionMenu;
	public GameObject indicator;
	public Material greenM;
	public Material orangeM;
	public Material redM;

	void OnMouseDown () 
	{
		// The tag is changed only after the 0.1 s wait, so a second tap inside that time reads the
		// old tag and starts the same step again.
		if (this.gameObject.tag == "minimizeButtonNone") 
		{
			StartCoroutine("minimizeSome");
		}
		if (this.gameObject.tag == "minimizeButtonSome") 
		{
			StartCoroutine("minimizeAll");
		}
		if (this.gameObject.tag == "minimizeButtonAll") 
		{
			StartCoroutine("minimizeNone");
		}
	}
	/// <summary>
	/// Reached from Some, so the controls are already hidden; this hides the menu bars and the
	/// readouts as well.
	/// </summary>
	IEnumerator minimizeAll () 
	{
		thisS.Play ();
		yield return new WaitForSeconds (0.1f);
		this.gameObject.tag = "minimizeButtonAll";
		indicator.GetComponent<Renderer>().sharedMaterial = redM;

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
	}
	/// <summary>
	/// Hides only the controls and icons; the menu bars and the readouts stay visible.
	/// </summary>
	IEnumerator minimizeSome () 
	{
		thisS.Play ();
		yield return new WaitForSeconds (0.1f);
		this.gameObject.tag = "minimizeButtonSome";
		indicator.GetComponent<Renderer>().sharedMaterial = orangeM;
		searcherObj.SetActive (false);
		throttleObj.SetActive (false);
		logbookObj.SetActive (false);
		camType.SetActive (false);
		adsButton.SetActive (false);
		roadIcon.SetActive (false);
		mini.SetActive (false);
		backCam.SetActive (false);
		ToDIcon.SetActive (false);
		coll.SetActive (false);
		optionMenu.SetActive (false);
	}
	/// <summary>
	/// Shows everything again, undoing both earlier steps.
	/// </summary>
	IEnumerator minimizeNone () 
	{
		thisS.Play ();
		yield return new WaitForSeconds (0.1f);
		this.gameObject.tag = "minimizeButtonNone";
		indicator.GetComponent<Renderer>().sharedMaterial = greenM;

		menuBar1.SetActive (true);
		menuBar2.SetActive (true);
		camType.SetActive (true);
		altText.enabled = true;
		altNum.enabled = true;
		latText.enabled = true;
		latNum.enabled = true;
		longText.enabled = true;
		longNum.enabled = true;
		speedText.enabled = true;
		speedNum.enabled = true;
		roadIcon.SetActive (true);
		adsButton.SetActive (true);
		mini.SetActive (true);
		ToDIcon.SetActive (true);
		optionMenu.SetActive (true);
		backCam.SetActive (true);
		searcherObj.SetActive (true);
		throttleObj.SetActive (true);
		logbookObj.SetActive (true);
		coll.SetActive (true);
	}
} 
