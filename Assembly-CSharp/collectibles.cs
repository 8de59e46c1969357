/*
 * Opens the collectibles panel when an object tagged collectibles is clicked, unless a touch is
 * still in progress. Update records touch phases in anim, and touchCheck reads anim only after 0.1
 * s. A tap that turns into a drag therefore leaves the panel closed. Opening shows coll and
 * starCancel, disables flyScr and hides the other HUD objects; collectiblesCancel reverses this.
 */
using UnityEngine;
using System.Collections;
using Wrld;

public class collectibles : MonoBehaviour 
{
    public GameObject coll;
    public AudioSource thisS;
    public GameObject camType;
    public GameObject throttleObj;
    public GameObject searcherObj;
    public GameObject logbookObj;
    public GameObject adsButton;
    public GameObject roadIcon;
    public GameObject ToDIcon;
    public GameObject mini;
    public GameObject backCam;
    public GameObject minimizer;
    public GameObject camChooser;
    public GameObject collectib;
    public GameObject starCancel;
    public GameObject starNotification;
    public GameObject optionMenu;
    public FlyCameraBehaviour flyScr;

    public bool anim;

/// <summary>
/// anim stays true from a Began or Moved phase until an Ended phase. A Canceled touch leaves it
/// true, and with several touches the last one checked in a frame wins. With no touches, as with a
/// mouse, anim stays false.
/// </summary>
void Update()
{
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

    private void OnMouseDown()
    {
        if (this.gameObject.tag == "collectibles")
        {
            thisS.Play();
            StartCoroutine("touchCheck");
        }
    }
    
    /// <summary>
    /// The 0.1 s wait gives Update a few frames to see whether the touch moved.
    /// </summary>
    IEnumerator touchCheck()
    {
        yield return new WaitForSeconds(0.1f);
        if(!anim)
        {
            coll.SetActive(true);
            starCancel.SetActive(true);
            flyScr.enabled = false;
            adsButton.SetActive(false);
            optionMenu.SetActive(false);
            collectib.SetActive(false);
            searcherObj.SetActive(false);
            throttleObj.SetActive(false);
            logbookObj.SetActive(false);
            camType.SetActive(false);
            roadIcon.SetActive(false);
            mini.SetActive(false);
            backCam.SetActive(false);
            ToDIcon.SetActive(false);
            minimizer.SetActive(false);
            camChooser.SetActive(false);
            starNotification.SetActive(false);
        }
    }
}
