/*
 * Carries out a jump to typed-in coordinates and records it in a ten-slot logbook. When the
 * component is enabled it parses latitude and longitude from two text labels, saves them as the
 * jump target and writes them into the logbook. It then raises the globalCoords counter and
 * reloads the current scene. On the reload, Awake reads the saved target back and gives it to the
 * map as its start position, so the jump takes effect through the restart. Slot N keeps its values
 * under logBookLatN and logBookLongN and a presence flag under logBookCoordN. Slots fill in order
 * from 1 to 10, and after that each new jump shifts the history by one.
 */
using UnityEngine;
using System.Collections;
using Wrld;

public class coordJump : MonoBehaviour {

	public Wrld.MapCamera.CameraJumpBehaviour jumpScr;
	public WrldMap wrldScr;
	public TextMesh latitudeText;
	public TextMesh longitudeText;
	public float latitude;
	public float longitude;
	/// <summary>
	/// Snapshot of the globalCoords counter taken in Awake. Each write stores this snapshot plus
	/// one and then reloads the scene, so the stored count rises by exactly one per jump.
	/// </summary>
	public int globalCoordsPref;
	
	/// <summary>
	/// PlayerPrefs returns 0 for missing keys, so before any jump has been saved the map starts at
	/// latitude 0, longitude 0 and the counter reads 0.
	/// </summary>
	void Awake()
	{
		globalCoordsPref = PlayerPrefs.GetInt("globalCoords");
		
		latitude = PlayerPrefs.GetFloat("jumpLat");
		longitude = PlayerPrefs.GetFloat("jumpLong");
		// The map starts at the jump target.
		wrldScr.startLatitude = latitude;
		wrldScr.startLongitude = longitude;
	}
	
	/// <summary>
	/// Runs each time coordJumpInitiate enables this component. For a given logbook state, at most
	/// one fill branch matches. The flags those branches test are only set later, inside the h
	/// coroutines, so the later ifs in this same call still see the old flags. If a flag were set
	/// straight away, one jump would cascade into every remaining empty slot.
	/// </summary>
	void OnEnable()
	{
		// The decimal separator is the current culture's, as the shown coordinates are written.
		// Empty or non-numeric text stores nothing and turns this off, so the next tap can retry.
		if(!float.TryParse(latitudeText.text, out latitude) || !float.TryParse(longitudeText.text, out longitude))
		{
			enabled = false;
			return;
		}
		
		PlayerPrefs.SetFloat("jumpLat", latitude);
		PlayerPrefs.SetFloat("jumpLong", longitude);
		
		// Worked case: with flags 1 to 3 present, the conditions for slots 1, 2 and 3 fail and the
		// slot 4 condition holds. Lat4 and Long4 receive the new pair, and h4 sets flag 4
		// afterwards.
		if(!(PlayerPrefs.HasKey("logBookCoord1")))
		{
			PlayerPrefs.SetFloat("logBookLat1", latitude);
			PlayerPrefs.SetFloat("logBookLong1", longitude);
			
			StartCoroutine("h1");
		}
		
		if(PlayerPrefs.HasKey("logBookCoord1")&&(!(PlayerPrefs.HasKey("logBookCoord2"))))
		{
			PlayerPrefs.SetFloat("logBookLat2", latitude);
			PlayerPrefs.SetFloat("logBookLong2", longitude);
			
			StartCoroutine("h2");
		}
		
		if(PlayerPrefs.HasKey("logBookCoord1")&&PlayerPrefs.HasKey("logBookCoord2")&&(!(PlayerPrefs.HasKey("logBookCoord3"))))
		{
			PlayerPrefs.SetFloat("logBookLat3", latitude);
			PlayerPrefs.SetFloat("logBookLong3", longitude);
			
			StartCoroutine("h3");
		}
		
		if(PlayerPrefs.HasKey("logBookCoord1")&&PlayerPrefs.HasKey("logBookCoord2")&&PlayerPrefs.HasKey("logBookCoord3")&&(!(PlayerPrefs.HasKey("logBookCoord4"))))
		{
			PlayerPrefs.SetFloat("logBookLat4", latitude);
			PlayerPrefs.SetFloat("logBookLong4", longitude);
			
			StartCoroutine("h4");
		}
		
		if(PlayerPrefs.HasKey("logBookCoord1")&&PlayerPrefs.HasKey("logBookCoord2")&&PlayerPrefs.HasKey("logBookCoord3")&&PlayerPrefs.HasKey("logBookCoord4")&&(!(PlayerPrefs.HasKey("logBookCoord5"))))
		{
			PlayerPrefs.SetFloat("logBookLat5", latitude);
			PlayerPrefs.SetFloat("logBookLong5", longitude);
			
			StartCoroutine("h5");
		}
		
		// Slots 6 to 9 also require every later flag to be absent. Slots 1 to 5 test only their
		// own flag and the ones before it. Once all ten flags exist, none of the fill branches
		// match.
		if(PlayerPrefs.HasKey("logBookCoord1")&&PlayerPrefs.HasKey("logBookCoord2")&&PlayerPrefs.HasKey("logBookCoord3")&&PlayerPrefs.HasKey("logBookCoord4")&&PlayerPrefs.HasKey("logBookCoord5")&&(!(PlayerPrefs.HasKey("logBookCoord6")))&&(!(PlayerPrefs.HasKey("logBookCoord7")))&&(!(PlayerPrefs.HasKey("logBookCoord8")))&&(!(PlayerPrefs.HasKey("logBookCoord9")))&&(!(PlayerPrefs.HasKey("logBookCoord10"))))
		{
			PlayerPrefs.SetFloat("logBookLat6", latitude);
			PlayerPrefs.SetFloat("logBookLong6", longitude);
			
			StartCoroutine("h6");
		}
		
		if(PlayerPrefs.HasKey("logBookCoord1")&&PlayerPrefs.HasKey("logBookCoord2")&&PlayerPrefs.HasKey("logBookCoord3")&&PlayerPrefs.HasKey("logBookCoord4")&&PlayerPrefs.HasKey("logBookCoord5")&&PlayerPrefs.HasKey("logBookCoord6")&&(!(PlayerPrefs.HasKey("logBookCoord7")))&&(!(PlayerPrefs.HasKey("logBookCoord8")))&&(!(PlayerPrefs.HasKey("logBookCoord9")))&&(!(PlayerPrefs.HasKey("logBookCoord10"))))
		{
			PlayerPrefs.SetFloat("logBookLat7", latitude);
			PlayerPrefs.SetFloat("logBookLong7", longitude);
			
			StartCoroutine("h7");
		}
		
		if(PlayerPrefs.HasKey("logBookCoord1")&&PlayerPrefs.HasKey("logBookCoord2")&&PlayerPrefs.HasKey("logBookCoord3")&&PlayerPrefs.HasKey("logBookCoord4")&&PlayerPrefs.HasKey("logBookCoord5")&&PlayerPrefs.HasKey("logBookCoord6")&&PlayerPrefs.HasKey("logBookCoord7")&&(!(PlayerPrefs.HasKey("logBookCoord8")))&&(!(PlayerPrefs.HasKey("logBookCoord9")))&&(!(PlayerPrefs.HasKey("logBookCoord10"))))
		{
			PlayerPrefs.SetFloat("logBookLat8", latitude);
			PlayerPrefs.SetFloat("logBookLong8", longitude);
			
			StartCoroutine("h8");
		}
		
		if(PlayerPrefs.HasKey("logBookCoord1")&&PlayerPrefs.HasKey("logBookCoord2")&&PlayerPrefs.HasKey("logBookCoord3")&&PlayerPrefs.HasKey("logBookCoord4")&&PlayerPrefs.HasKey("logBookCoord5")&&PlayerPrefs.HasKey("logBookCoord6")&&PlayerPrefs.HasKey("logBookCoord7")&&PlayerPrefs.HasKey("logBookCoord8")&&(!(PlayerPrefs.HasKey("logBookCoord9")))&&(!(PlayerPrefs.HasKey("logBookCoord10"))))
		{
			PlayerPrefs.SetFloat("logBookLat9", latitude);
			PlayerPrefs.SetFloat("logBookLong9", longitude);
			
			StartCoroutine("h9");
		}
		
		// Filling slot 10 leads to flag 10 being set. From the next jump on, every call takes the
		// shifting branch below.
		if(PlayerPrefs.HasKey("logBookCoord1")&&PlayerPrefs.HasKey("logBookCoord2")&&PlayerPrefs.HasKey("logBookCoord3")&&PlayerPrefs.HasKey("logBookCoord4")&&PlayerPrefs.HasKey("logBookCoord5")&&PlayerPrefs.HasKey("logBookCoord6")&&PlayerPrefs.HasKey("logBookCoord7")&&PlayerPrefs.HasKey("logBookCoord8")&&PlayerPrefs.HasKey("logBookCoord9")&&(!(PlayerPrefs.HasKey("logBookCoord10"))))
		{
			PlayerPrefs.SetFloat("logBookLat10", latitude);
			PlayerPrefs.SetFloat("logBookLong10", longitude);
			
			StartCoroutine("h10");
		}
		
		// With all ten flags set, the history shifts up one place. The oldest entry in slot 1 is
		// dropped and the new coordinate goes into slot 10.
		if(PlayerPrefs.HasKey("logBookCoord10"))
		{
			// All ten pairs are read before any write, so no slot is read after it was overwritten.
			float savedLatitude1a = PlayerPrefs.GetFloat("logBookLat1");
			float savedLongitude1a = PlayerPrefs.GetFloat("logBookLong1");
		
			float savedLatitude2a = PlayerPrefs.GetFloat("logBookLat2");
			float savedLongitude2a = PlayerPrefs.GetFloat("logBookLong2");
		
			float savedLatitude3a = PlayerPrefs.GetFloat("logBookLat3");
			float savedLongitude3a = PlayerPrefs.GetFloat("logBookLong3");
		
			float savedLatitude4a = PlayerPrefs.GetFloat("logBookLat4");
			float savedLongitude4a = PlayerPrefs.GetFloat("logBookLong4");
		
			float savedLatitude5a = PlayerPrefs.GetFloat("logBookLat5");
			float savedLongitude5a = PlayerPrefs.GetFloat("logBookLong5");
		
			float savedLatitude6a = PlayerPrefs.GetFloat("logBookLat6");
			float savedLongitude6a = PlayerPrefs.GetFloat("logBookLong6");
		
			float savedLatitude7a = PlayerPrefs.GetFloat("logBookLat7");
			float savedLongitude7a = PlayerPrefs.GetFloat("logBookLong7");
		
			float savedLatitude8a = PlayerPrefs.GetFloat("logBookLat8");
			float savedLongitude8a = PlayerPrefs.GetFloat("logBookLong8");
		
			float savedLatitude9a = PlayerPrefs.GetFloat("logBookLat9");
			float savedLongitude9a = PlayerPrefs.GetFloat("logBookLong9");
		
			float savedLatitude10a = PlayerPrefs.GetFloat("logBookLat10");
			float savedLongitude10a = PlayerPrefs.GetFloat("logBookLong10");
			
			// Worked case: with slots 1 to 10 holding entries A to J, the writes leave B to J in
			// slots 1 to 9 and the new coordinate in slot 10. All ten flags stay set, so the
			// logbook remains full.
			PlayerPrefs.SetFloat("logBookLat9", savedLatitude10a);
			PlayerPrefs.SetFloat("logBookLong9", savedLongitude10a);
			
			PlayerPrefs.SetFloat("logBookLat8", savedLatitude9a);
			PlayerPrefs.SetFloat("logBookLong8", savedLongitude9a);
			
			PlayerPrefs.SetFloat("logBookLat7", savedLatitude8a);
			PlayerPrefs.SetFloat("logBookLong7", savedLongitude8a);
			
			PlayerPrefs.SetFloat("logBookLat6", savedLatitude7a);
			PlayerPrefs.SetFloat("logBookLong6", savedLongitude7a);
			
			PlayerPrefs.SetFloat("logBookLat5", savedLatitude6a);
			PlayerPrefs.SetFloat("logBookLong5", savedLongitude6a);
			
			PlayerPrefs.SetFloat("logBookLat4", savedLatitude5a);
			PlayerPrefs.SetFloat("logBookLong4", savedLongitude5a);
			
			PlayerPrefs.SetFloat("logBookLat3", savedLatitude4a);
			PlayerPrefs.SetFloat("logBookLong3", savedLongitude4a);
			
			PlayerPrefs.SetFloat("logBookLat2", savedLatitude3a);
			PlayerPrefs.SetFloat("logBookLong2", savedLongitude3a);
			
			PlayerPrefs.SetFloat("logBookLat1", savedLatitude2a);
			PlayerPrefs.SetFloat("logBookLong1", savedLongitude2a);
			
			PlayerPrefs.SetFloat("logBookLat10", latitude);
			PlayerPrefs.SetFloat("logBookLong10", longitude);
			
			// Unlike the fill branches, this path needs no flag change, so it updates the counter
			// and reloads at once without a coroutine delay.
			PlayerPrefs.SetInt("globalCoords", globalCoordsPref + 1);
			
			Application.LoadLevel(Application.loadedLevel);
		}
	}
	
	/// <summary>
	/// Marks slot 1 as used, updates the counter and reloads the scene, with a 0.25 second wait
	/// before each of the first two steps. The flag is written only after OnEnable has returned,
	/// which keeps the later fill branches from matching in the same call. h2 to h10 follow the
	/// same pattern for their own slot numbers.
	/// </summary>
	IEnumerator h1()
	{
		yield return new WaitForSeconds(0.25f);
		
		PlayerPrefs.SetInt("logBookCoord1", 1);
		
		yield return new WaitForSeconds(0.25f);
		
		PlayerPrefs.SetInt("globalCoords", globalCoordsPref + 1);
		
		Application.LoadLevel(Application.loadedLevel);
	}
	
	IEnumerator h2()
	{
		yield return new WaitForSeconds(0.25f);
		
		PlayerPrefs.SetInt("logBookCoord2", 1);
		
		yield return new WaitForSeconds(0.25f);
		
		PlayerPrefs.SetInt("globalCoords", globalCoordsPref + 1);
		
		Application.LoadLevel(Application.loadedLevel);
	}
	
	IEnumerator h3()
	{
		yield return new WaitForSeconds(0.25f);
		
		PlayerPrefs.SetInt("logBookCoord3", 1);
		
		yield return new WaitForSeconds(0.25f);
		
		PlayerPrefs.SetInt("globalCoords", globalCoordsPref + 1);
		
		Application.LoadLevel(Application.loadedLevel);
	}
	
	IEnumerator h4()
	{
		yield return new WaitForSeconds(0.25f);
		
		PlayerPrefs.SetInt("logBookCoord4", 1);
		
		yield return new WaitForSeconds(0.25f);
		
		PlayerPrefs.SetInt("globalCoords", globalCoordsPref + 1);
		
		Application.LoadLevel(Application.loadedLevel);
	}
	
	IEnumerator h5()
	{
		yield return new WaitForSeconds(0.25f);
		
		PlayerPrefs.SetInt("logBookCoord5", 1);
		
		yield return new WaitForSeconds(0.25f);
		
		PlayerPrefs.SetInt("globalCoords", globalCoordsPref + 1);
		
		Application.LoadLevel(Application.loadedLevel);
	}
	
	IEnumerator h6()
	{
		yield return new WaitForSeconds(0.25f);
		
		PlayerPrefs.SetInt("logBookCoord6", 1);
		
		yield return new WaitForSeconds(0.25f);
		
		PlayerPrefs.SetInt("globalCoords", globalCoordsPref + 1);
		
		Application.LoadLevel(Application.loadedLevel);
	}
	
	IEnumerator h7()
	{
		yield return new WaitForSeconds(0.25f);
		
		PlayerPrefs.SetInt("logBookCoord7", 1);
		
		yield return new WaitForSeconds(0.25f);
		
		PlayerPrefs.SetInt("globalCoords", globalCoordsPref + 1);
		
		Application.LoadLevel(Application.loadedLevel);
	}
	
	IEnumerator h8()
	{
		yield return new WaitForSeconds(0.25f);
		
		PlayerPrefs.SetInt("logBookCoord8", 1);
		
		yield return new WaitForSeconds(0.25f);
		
		PlayerPrefs.SetInt("globalCoords", globalCoordsPref + 1);
		
		Application.LoadLevel(Application.loadedLevel);
	}
	
	IEnumerator h9()
	{
		yield return new WaitForSeconds(0.25f);
		
		PlayerPrefs.SetInt("logBookCoord9", 1);
		
		yield return new WaitForSeconds(0.25f);
		
		PlayerPrefs.SetInt("globalCoords", globalCoordsPref + 1);
		
		Application.LoadLevel(Application.loadedLevel);
	}
	
	IEnumerator h10()
	{
		yield return new WaitForSeconds(0.25f);
		
		PlayerPrefs.SetInt("logBookCoord10", 1);
		
		yield return new WaitForSeconds(0.25f);
		
		PlayerPrefs.SetInt("globalCoords", globalCoordsPref + 1);
		
		Application.LoadLevel(Application.loadedLevel);
	}
	
	
	/// <summary>
	/// Erases every PlayerPrefs key, including the jump target, all logbook slots and flags, and
	/// the counters used across these scripts.
	/// </summary>
	void prefKill()
	{
		PlayerPrefs.DeleteAll();
	}
}
