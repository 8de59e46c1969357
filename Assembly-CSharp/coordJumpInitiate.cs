/*
 * Drives the jump button as a two-state control keyed on its own tag. On the first tap, after a
 * short delay, it opens the coordinate panel, hides other controls, turns the icon green and
 * changes the tag to coordJump. A tap in that state enables the coordJump component, which
 * performs the jump.
 */
using UnityEngine;
using System.Collections;

public class coordJumpInitiate : MonoBehaviour {
	
	public AudioSource thisS;
	public GameObject coords;
	public GameObject minimize;
	public GameObject camSwitch;
	public GameObject adsButton;
	public coordJump coordScr;
	public Collider logBookC;
	public SpriteRenderer icon;
	public GameObject mini;
	public GameObject backCam;
	public Collider coll;
	public GameObject optionMenu;
	public bool anim;
	
	/// <summary>
	/// The anim flag becomes true when a touch begins or moves and false when it ends. A stationary
	/// finger leaves it true.
	/// </summary>
	void Update()
	{
		foreach (Touch touch in Input.touches)
		{
			if(touch.phase == TouchPhase.Began)
			{
					anim=true;
			}
			if(touch.phase == TouchPhase.Moved){
					anim=true;
			}
			
			if(touch.phase == TouchPhase.Ended){
					anim=false;
			}
		}
	}
	
	/// <summary>
	/// The tag changes only inside the delayed coroutine, so a single tap cannot match both checks
	/// in the same call.
	/// </summary>
	void OnMouseDown(){
		
		if (gameObject.tag == "coordJumpInitiate") {
			
			thisS.Play();
			StartCoroutine("tagChange");
		}
		
		if (gameObject.tag == "coordJump") {
			coordScr.enabled=true;
		}
	}
	
	IEnumerator tagChange()
	{
		// After 0.1 seconds the panel opens only if no touch is still down or dragging. This keeps
		// a held press or a drag from opening it.
		yield return new WaitForSeconds (0.1f);
		
		if(anim==false){
			logBookC.enabled=false;
			optionMenu.SetActive (false);
			coords.SetActive (true);
			adsButton.SetActive (false);
			camSwitch.SetActive(false);
			minimize.SetActive(false);
			mini.SetActive(false);
			backCam.SetActive(false);
			coll.enabled=false;
			icon.color=Color.green;
			gameObject.tag = "coordJump";
		}
	}
}
