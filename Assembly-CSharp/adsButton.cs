/*
 * A click on an object tagged "adsButton" plays a sound and shows a rewarded video if one is
 * ready. A finished view adds one to the "globalAdsWatched" count in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class adsButton : MonoBehaviour {


    public AudioSource thisS;
    public int adPref;

    void OnMouseDown () {
		if (this.gameObject.tag == "adsButton") {
              adPref = PlayerPrefs.GetInt ("globalAdsWatched");
			  thisS.Play ();
              if (Advertisement.IsReady()) {

                var options = new ShowOptions { resultCallback = HandleAdResult };
                Advertisement.Show("rewardedVideo", options);
              }
		}
	}
  void HandleAdResult(ShowResult result) {
    switch (result) {
      case ShowResult.Finished:
        // The increment uses the value read at click time, not a fresh read.
        PlayerPrefs.SetInt("globalAdsWatched", adPref + 1);
        break;
      case ShowResult.Skipped:
        break;
      case ShowResult.Failed:
        break;
    }
  }

}
