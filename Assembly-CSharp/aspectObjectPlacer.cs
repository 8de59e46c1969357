/*
 * Moves obj to one of two anchors based on the stored "aspectFloat1". A missing key reads as 0 and
 * matches neither, so obj stays put.
 */
using UnityEngine;

public class aspectObjectPlacer : MonoBehaviour {

  public Transform obj;
  public Transform aspect16;
  public Transform aspect18;

	// Use this for initialization
	void Start () {
    float aspect = PlayerPrefs.GetFloat("aspectFloat1");
    if (aspect == 16f) {
      obj.transform.position = aspect16.position;
    }
    if (aspect == 18.5f) {
      obj.transform.position = aspect18.position;
    }
  }
}
