/*
 * Reads two integer player preferences and, after waitTime seconds, shows a gold or grey star for
 * each, depending on whether the stored value reaches its threshold.
 */
using UnityEngine;
using System.Collections;

public class infoCondition : MonoBehaviour {

	public GameObject greyStar1;
	public GameObject greyStar2;
	public GameObject goldStar1;
	public GameObject goldStar2;

	public string pref1Name;
	public int pref1;
	public int pref1Amount;
	public string pref2Name;
	public int pref2;
	public int pref2Amount;
	public float waitTime;

	// Use this for initialization
	void Start () {
		pref1 = PlayerPrefs.GetInt(pref1Name);
		pref2 = PlayerPrefs.GetInt(pref2Name);

		StartCoroutine("delayer");
	}

	IEnumerator delayer() {
		yield return new WaitForSeconds(waitTime);

		// Each pair gets exactly one star. For example, pref1 of 3 with pref1Amount of 5 shows
		// greyStar1, and a missing key reads as 0.
		if (pref1 >= pref1Amount) {
			goldStar1.SetActive(true);
		}
		if (pref1 < pref1Amount) {
			greyStar1.SetActive(true);
		}

		if (pref2 >= pref2Amount) {
			goldStar2.SetActive(true);
		}
		if(pref2 < pref2Amount) {
			greyStar2.SetActive(true);
		}
	}
		
}
