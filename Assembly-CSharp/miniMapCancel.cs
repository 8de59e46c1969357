using UnityEngine;
using System.Collections;

/// <summary>
/// Closes the full-screen map, either by Escape or by tapping the object tagged "miniMapCancel",
/// and restores the HUD that miniMap hid.
/// </summary>
public class miniMapCancel : MonoBehaviour
{
	public Camera mini;
	public GameObject miniMapCa;
	public RenderTexture rend;
	public Material buildingM;
	public Material skyB;
	public RiverRefraction riverScr;
	public pinchZoom pinchScr;
	public pinchZoom pinchScr2;

	public AudioSource thisS;
	public GameObject menuBar1;
	public GameObject adsButton;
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
	public GameObject ToDIcon;
	public GameObject MM;
	public GameObject backCam;
	public GameObject coll;
	public GameObject optionMenu;
	public GameObject minimizeButton;
	public GameObject camButton;

	void Update () 
	{
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			// Sends the minimap camera back into its render texture, undoing miniMap clearing it.
			mini.targetTexture = rend;
			miniMapCa.SetActive (false);
			pinchScr.enabled = true;
			pinchScr2.enabled = false;
			thisS.Play ();
			menuBar1.SetActive (true);
			menuBar2.SetActive (true);
			adsButton.SetActive (true);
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
			MM.SetActive (true);
			backCam.SetActive (true);
			ToDIcon.SetActive (true);
			coll.SetActive (true);
			optionMenu.SetActive (true);
			camButton.SetActive (true);
			minimizeButton.SetActive (true);

			// Brightens nothing here; this restores the darker building colour that miniMap
			// replaced under skyB.
			if (RenderSettings.skybox == skyB) 
			{
				buildingM.SetColor ("_Color", new Color32 (101, 90, 0, 255));
			}
		}
	}
	void OnMouseDown () 
	{
		thisS.Play ();
		if (this.gameObject.tag == "miniMapCancel") 
		{
			// This path leaves miniMapCa active; the coroutines below deactivate it after their
			// 0.2 s delay.
			mini.targetTexture = rend;
			pinchScr.enabled = true;
			pinchScr2.enabled = false;
			menuBar1.SetActive (true);
			menuBar2.SetActive (true);
			adsButton.SetActive (true);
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
			MM.SetActive (true);
			backCam.SetActive (true);
			ToDIcon.SetActive (true);
			coll.SetActive (true);
			optionMenu.SetActive (true);
			camButton.SetActive (true);
			minimizeButton.SetActive (true);

			if (RenderSettings.skybox == skyB) 
			{
				buildingM.SetColor ("_Color", new Color32 (101, 90, 0, 255));
			}
			// kushnug disables riverScr before its wait, so the second check is an else and only
			// one coroutine starts per tap.
			if (riverScr.enabled == true) 
			{
				StartCoroutine("kushnug");
			}
			else if (riverScr.enabled == false) 
			{
				StartCoroutine("kushnug2");
			}
		}
	}
	/// <summary>
	/// Briefly disables and re-enables the river effect before hiding the cancel object, ending
	/// with riverScr enabled.
	/// </summary>
	IEnumerator kushnug () 
	{
		riverScr.enabled = false;
		yield return new WaitForSeconds (0.2f);
		riverScr.enabled = true;
		miniMapCa.SetActive (false);
	}
	/// <summary>
	/// Ends with the river effect disabled, matching its state when the tap came.
	/// </summary>
	IEnumerator kushnug2 () 
	{
		yield return new WaitForSeconds (0.2f);
		riverScr.enabled = false;
		miniMapCa.SetActive (false);
	}
} 
