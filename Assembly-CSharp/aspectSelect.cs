/*
 * Aspect-ratio menu button that shows the chosen pair with three labels. Start and each click
 * paint the label for the stored pair green and the others white. A stored pair that matches none
 * of the three, such as unset keys reading 0, leaves the colours unchanged. A click first writes
 * the pair for whichever of four, sixteen or eighteen is set, then calls aspectScr.UpdateCrop.
 */
using UnityEngine;

public class aspectSelect : MonoBehaviour {
  public cameraCrop aspectScr;
  public bool four;
  public bool sixteen;
  public bool eighteen;

  public TextMesh nug1;
  public TextMesh nug2;
  public TextMesh nug3;

  public float x;
  public float y;

  void Start () {
    x = PlayerPrefs.GetFloat("aspectFloat1");
    y = PlayerPrefs.GetFloat("aspectFloat2");

    if (x == 4f && y == 3f) {
      nug1.color = Color.green;
      nug2.color = Color.white;
      nug3.color = Color.white;
    }
    if (x == 16f && y ==  9f) {
      nug1.color = Color.white;
      nug2.color = Color.green;
      nug3.color = Color.white;
    }
    if (x == 18.5f && y == 9f) {
      nug1.color = Color.white;
      nug2.color = Color.white;
      nug3.color = Color.green;
    }

  }

  void OnMouseDown () {
		// If more than one flag is set, each block runs in turn, so the last write wins and
		// UpdateCrop runs once per write.
		if(this.gameObject.tag == "aspectButton" && four == true){
			PlayerPrefs.SetFloat ("aspectFloat1", 4f);
			PlayerPrefs.SetFloat ("aspectFloat2", 3f);
      aspectScr.UpdateCrop();
		}
    if(this.gameObject.tag == "aspectButton" && sixteen == true){
      PlayerPrefs.SetFloat ("aspectFloat1", 16f);
      PlayerPrefs.SetFloat ("aspectFloat2", 9f);
      aspectScr.UpdateCrop();
    }
    if(this.gameObject.tag == "aspectButton" && eighteen == true){
      PlayerPrefs.SetFloat ("aspectFloat1", 18.5f);
      PlayerPrefs.SetFloat ("aspectFloat2", 9f);
      aspectScr.UpdateCrop();
    }

    // The labels are read back from PlayerPrefs, not from the flags. A click that wrote nothing
    // still shows the stored choice. Exact float equality works because 4, 3, 16, 9 and 18.5 are
    // exactly representable.
    x = PlayerPrefs.GetFloat("aspectFloat1");
    y = PlayerPrefs.GetFloat("aspectFloat2");

    if (x == 4f && y == 3f) {
      nug1.color = Color.green;
      nug2.color = Color.white;
      nug3.color = Color.white;
    }
    if (x == 16f && y ==  9f) {
      nug1.color = Color.white;
      nug2.color = Color.green;
      nug3.color = Color.white;
    }
    if (x == 18.5f && y == 9f) {
      nug1.color = Color.white;
      nug2.color = Color.white;
      nug3.color = Color.green;
    }
	}
}
