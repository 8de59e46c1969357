/*
 * Runs first-launch setup, then loads the airport scene after a fixed delay. Start reads the
 * stored integer beginningPref, and unless it equals 1 it writes defaults: five saved latitude and
 * longitude pairs, ten flight names, a jump position, a texture quality of 2 and an aspect pair
 * chosen from the device model. It then sets beginningPref to 1, so later launches skip the
 * defaults. The loader coroutine is started on every launch.
 */
using UnityEngine;
using System.Collections;

public class beginningPref : MonoBehaviour {

	public int initialPref;
	
	public int pref;

	private bool tallScreen;

	private string modelName = string.Empty;
	
	private void Start () {
		modelName = SystemInfo.deviceModel;

		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install reads 0 and takes the
		// default branch below.
		initialPref = PlayerPrefs.GetInt("beginningPref");
		
		pref = initialPref;

		if (initialPref != 1) {

			PlayerPrefs.GetFloat("savedLat1");
			PlayerPrefs.GetFloat("savedLat2");
			PlayerPrefs.GetFloat("savedLat3");
			PlayerPrefs.GetFloat("savedLat4");
			PlayerPrefs.GetFloat("savedLat5");

			PlayerPrefs.GetFloat("savedLong1");
			PlayerPrefs.GetFloat("savedLong2");
			PlayerPrefs.GetFloat("savedLong3");
			PlayerPrefs.GetFloat("savedLong4");
			PlayerPrefs.GetFloat("savedLong5");

			PlayerPrefs.SetFloat("savedLat1", 41.8781f);
			PlayerPrefs.SetFloat("savedLat2", 40.7128f);
			PlayerPrefs.SetFloat("savedLat3", 34.0522f);
			PlayerPrefs.SetFloat("savedLat4", -23.5505f);
			PlayerPrefs.SetFloat("savedLat5", 51.5074f);

			PlayerPrefs.SetFloat("savedLong1", -87.6298f);
			PlayerPrefs.SetFloat("savedLong2", -74.0060f);
			PlayerPrefs.SetFloat("savedLong3", -118.2437f);
			PlayerPrefs.SetFloat("savedLong4", -46.6333f);
			PlayerPrefs.SetFloat("savedLong5", -0.1278f);
			

			PlayerPrefs.GetString("savedFlight1");
			PlayerPrefs.GetString("savedFlight2");
			PlayerPrefs.GetString("savedFlight3");
			PlayerPrefs.GetString("savedFlight4");
			PlayerPrefs.GetString("savedFlight5");
			PlayerPrefs.GetString("savedFlight6");
			PlayerPrefs.GetString("savedFlight7");
			PlayerPrefs.GetString("savedFlight8");
			PlayerPrefs.GetString("savedFlight9");
			PlayerPrefs.GetString("savedFlight10");

			// Slots 1 to 5 get place names, while slots 6 to 10 get placeholder labels such as
			// "Flight 6".
			PlayerPrefs.SetString("savedFlight1", "Chicago");
			PlayerPrefs.SetString("savedFlight2", "NYC");
			PlayerPrefs.SetString("savedFlight3", "Los Angeles");
			PlayerPrefs.SetString("savedFlight4", "Sao Paulo");
			PlayerPrefs.SetString("savedFlight5", "London");
			PlayerPrefs.SetString("savedFlight6", "Flight 6");
			PlayerPrefs.SetString("savedFlight7", "Flight 7");
			PlayerPrefs.SetString("savedFlight8", "Flight 8");
			PlayerPrefs.SetString("savedFlight9", "Flight 9");
			PlayerPrefs.SetString("savedFlight10", "Flight 10");


			PlayerPrefs.GetFloat("jumpLat");
			PlayerPrefs.GetFloat("jumpLong");
			PlayerPrefs.GetInt("beginningPref");
			PlayerPrefs.GetInt("texQuality");
			
			PlayerPrefs.SetFloat("jumpLat", 41.8781f);
			PlayerPrefs.SetFloat("jumpLong", -87.6298f);
			// Writing 1 here is what makes every later Start skip this whole block.
			PlayerPrefs.SetInt("beginningPref", 1);
			PlayerPrefs.SetInt("texQuality", 2);

			// A model name that contains any of these substrings, in either letter case, gets an
			// 18.5 by 9 pair. Any other model falls through to 16 by 9 below.
			if (modelName.Contains("-G95") || modelName.Contains("-G89") || modelName.Contains("-N95") || modelName.Contains("-g95") || modelName.Contains("-g89") || modelName.Contains("-n95")) {
				tallScreen = true;
				PlayerPrefs.SetFloat("aspectFloat1", 18.5f);
				PlayerPrefs.SetFloat("aspectFloat2", 9f);
			} 
			
			// tallScreen is only set in the branch above, so this test acts as its else.
			if (!tallScreen) {
				PlayerPrefs.SetFloat("aspectFloat1", 16f);
				PlayerPrefs.SetFloat("aspectFloat2", 9f);
			}	

		}
		
		// This sits outside the first-launch branch, so the scene change happens on every launch.
		StartCoroutine("loader");
	}

	IEnumerator loader() {
		yield return new WaitForSeconds (2f);
		
		Application.LoadLevel("airport");
	}
}
