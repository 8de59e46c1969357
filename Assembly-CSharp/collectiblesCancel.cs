/*
 * Closes the collectibles panel when an object tagged collectiblesCancel is clicked. It hides coll
 * and starCancel, re-enables flyScr and shows the HUD objects again. Those objects are the ones
 * collectibles hid when the panel opened.
 */
using UnityEngine;
using Wrld;

public class collectiblesCancel : MonoBehaviour 
{
    public GameObject coll;
    public FlyCameraBehaviour flyScr;
    public AudioSource thisS;
    public GameObject coordJump;
    public GameObject camSwitch;
    public GameObject minimizer;
    public GameObject timeSwitch;
    public GameObject roads;
    public GameObject camType;
    public GameObject mini;
    public GameObject adsButton;
    public GameObject throttle;
    public GameObject logBook;
    public GameObject collectib;
    public GameObject starCancel;
    public GameObject backCam;
    public GameObject optionMenu;

    private void OnMouseDown()
    {
        // Its fields are set up apart from those in collectibles, so keep the two lists of shown
        // and hidden objects in step. Otherwise, an object hidden on open could stay hidden after
        // closing.
        if (this.gameObject.tag == "collectiblesCancel")
        {
            coll.SetActive(false);
            starCancel.SetActive(false);
            flyScr.enabled = true;
            optionMenu.SetActive(true);
            thisS.Play();
            collectib.SetActive(true);
            coordJump.SetActive(true);
            minimizer.SetActive(true);
            camSwitch.SetActive(true);
            timeSwitch.SetActive(true);
            adsButton.SetActive(true);
            roads.SetActive(true);
            camType.SetActive(true);
            mini.SetActive(true);
            logBook.SetActive(true);
            backCam.SetActive(true);
            throttle.SetActive(true);
        }
    }
}
