using UnityEngine;
using Wrld;
using System.Collections;


/// <summary>
/// Switches between the small minimap view and a full-screen map, hiding the flight HUD while the
/// full map is open.
/// </summary>
public class miniMap : MonoBehaviour
{
	public Camera mini;
	public GameObject miniMapCancel;
	public Material buildingM;
	public Material skyB;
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

	public bool anim;

	void Update () 
	{
		// Tracks whether any finger is touching or dragging, so a tap can be told apart from a
		// pinch or drag.
		foreach (Touch touch in Input.touches) 
		{
			if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved) 
			{ 
				anim = true;
			}
			if (touch.phase == TouchPhase.Ended) 
			{ 
				anim = false;
			}
		}

	}

	void OnMouseDown () 
	{
		if (this.gameObject.tag == "miniMap") 
		{ 
			StartCoroutine("touchCheck");
		}
	}

	/// <summary>
	/// The 0.1 s wait lets Update see a following Moved touch; if the finger moved, anim stays true
	/// and the map does not open.
	/// </summary>
	IEnumerator touchCheck () 
	{
		thisS.Play ();
		yield return new WaitForSeconds (0.1f);
		if (anim == false) 
		{
			// Clearing targetTexture makes the minimap camera render straight to the screen
			// instead of into the small texture.
			mini.targetTexture = null;
			miniMapCancel.SetActive (true);
			// Hands pinch zoom over from the small-map handler to the full-screen one; the two
			// must never both be enabled.
			pinchScr.enabled = false;
			pinchScr2.enabled = true;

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
			adsButton.SetActive (false);
			throttleObj.SetActive (false);
			logbookObj.SetActive (false);
			camType.SetActive (false);
			roadIcon.SetActive (false);
			MM.SetActive (false);
			backCam.SetActive (false);
			ToDIcon.SetActive (false);
			coll.SetActive (false);
			optionMenu.SetActive (false);
			camButton.SetActive (false);
			minimizeButton.SetActive (false);

			// The building tint changes only under the skyB skybox, and miniMapCancel restores it.
			if (RenderSettings.skybox == skyB) 
			{
				buildingM.SetColor ("_Color", new Color32 (201, 204, 0, 255));
			}
		}
	}
} 
