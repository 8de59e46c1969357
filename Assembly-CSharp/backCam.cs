/*
 * Update keeps anim true while any touch has begun or moved. A click plays a sound, waits 0.1 s
 * and switches only if no touch is in motion. The switch renders backCamera to the screen, shows
 * the cancel object, hides camSwit and enables pinchScr instead of pinchScr2.
 */
using UnityEngine;
using System.Collections;

public class backCam : MonoBehaviour {

  public Camera backCamera;
	public GameObject backCamCancel;
	public GameObject camSwit;

	public pinchZoom pinchScr;
	public pinchZoom pinchScr2;


	public AudioSource thisS; 
  public bool anim;

  void Update ()
  {
    // With several touches, later ones in the array overwrite the result from earlier ones.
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

	void OnMouseDown () {
		if(this.gameObject.tag == "backCam"){
      StartCoroutine( "touchCheck" ) ;
		}
	}


	IEnumerator touchCheck(){
		thisS.Play ();
    yield return new WaitForSeconds(0.1f);
    if (anim == false) {
        backCamera.targetTexture = null;
  			backCamCancel.gameObject.SetActive (true);
  			camSwit.gameObject.SetActive (false);

  			pinchScr.enabled = true;
  			pinchScr2.enabled = false;
    }
	}

}
