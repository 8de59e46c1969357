/*
 * Shows a scrollable list of achievement stars, turns each star gold once the progress saved in
 * PlayerPrefs meets its goal, and then unlocks planes for matching pairs of gold stars. Start and
 * every drag on the list run the same pass: read all progress and unlock keys, swap grey star
 * objects for gold ones, then test seven star pairs. The pair tests read the gold objects'
 * activeSelf, so they see the stars lit in this pass as well as any gold object already active in
 * the scene. A newly met unlock is written back as 1 and reported as an analytics event.
 */
using UnityEngine;
using UnityEngine.Analytics;


public class starList : MonoBehaviour
{
	/// <summary>
	/// minY and maxY bound the list's local y while it is dragged.
	/// </summary>
	public float minX, maxX, minY, maxY;
	public float distance;
	public Wrld.FlyCameraBehaviour flyScr;
	/// <summary>
	/// Multiplies the touch's per-frame y movement, together with Time.deltaTime, to give the
	/// world-space scroll distance.
	/// </summary>
	public float scrollSpeed;

	public GameObject starNotif;
	/// <summary>
	/// Each achievement has a gold and a grey object. The code only ever shows the gold one and
	/// hides the grey one, never the reverse, so a star stays gold for the rest of the scene once
	/// it is lit.
	/// </summary>
	public GameObject fiveCoordStar_gold, fiveCoordStar_grey, twoFlightsStar_gold, twoFlightsStar_grey, goldenGateStar_gold, goldenGateStar_grey, 
	libertyStar_gold, libertyStar_grey, chicago3CirclesStar_gold, chicago3CirclesStar_grey, LA3BoxesStar_gold, LA3BoxesStar_grey, whiteHouseStar_gold, 
	whiteHouseStar_grey, londonBoatStar_gold, londonBoatStar_grey, mountRushmore_gold, mountRushmore_grey, mountStHelens_gold, mountStHelens_grey,
	threeAdvertisementsStar_gold, threeAdvertisementsStar_grey, chicago6CirclesStar_gold, chicago6CirclesStar_grey, sixAdvertisementsStar_gold, 
	sixAdvertisementsStar_grey, tenCoordStar_gold, tenCoordStar_grey;

	//INT STARTS
	public int globalCoordsPref;
	public int flightsPref;
	public int goldenGatePref;
	public int chicagoCirclesPref;
	public int LABoxesPref;
	public int helensPref;
	public int libertyPref;
	public int whiteHousePref;
	public int londonBoatPref;
	public int mountRushmorePref;
	public int mountStHelensPref;
	public int globalAdsPref;

	//PLANES
	public int mediumPlanePref;
	public int largePlanePref;
	public int boeingPlanePref;
	public int militaryTransportPlanePref;
	public int stealthJetPref;
	public int stealthBomberPref;
	public int stealthDronePref;

	/// <summary>
	/// Runs the refresh pass once at startup, so stars and unlocks match saved progress before any
	/// drag.
	/// </summary>
	void Start () 
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so a new player starts with every
		// counter at 0 and every star grey.
		globalCoordsPref = PlayerPrefs.GetInt ("globalCoords");
		flightsPref = PlayerPrefs.GetInt ("flights");
		goldenGatePref = PlayerPrefs.GetInt ("goldenGate");
		chicagoCirclesPref = PlayerPrefs.GetInt ("CHICAGOTOTAL");
		LABoxesPref = PlayerPrefs.GetInt ("LATOTAL");
		helensPref = PlayerPrefs.GetInt ("helens");
		libertyPref = PlayerPrefs.GetInt ("libertyStatue");
		whiteHousePref = PlayerPrefs.GetInt ("whiteHouse");
		londonBoatPref = PlayerPrefs.GetInt ("londonBoat");
		mountRushmorePref = PlayerPrefs.GetInt ("mountRushmore");
		mountStHelensPref = PlayerPrefs.GetInt ("mountStHelens");
		globalAdsPref = PlayerPrefs.GetInt ("globalAdsWatched");

		#region PLANESPREFS
		// The unlock flags are read before any unlock below is written, so in this pass they show
		// whether the plane was unlocked earlier. A stored 1 suppresses both the write and the
		// analytics event.
		mediumPlanePref = PlayerPrefs.GetInt ("c241_Unlocked");
		largePlanePref = PlayerPrefs.GetInt ("AN-24PB_Unlocked");
		boeingPlanePref = PlayerPrefs.GetInt ("Boeing747_Unlocked");
		militaryTransportPlanePref = PlayerPrefs.GetInt ("MilitaryTransportPlane_Unlocked");
		stealthJetPref = PlayerPrefs.GetInt ("StealthJet_Unlocked");
		stealthBomberPref = PlayerPrefs.GetInt ("StealthBomber_Unlocked");
		stealthDronePref = PlayerPrefs.GetInt ("MQ9Drone_Unlocked");
		#endregion

		//Chicago Circles Stars
		if(chicagoCirclesPref >= 3)
		{
			// Count goals use >=, so going past a goal still lights the star. With 7 circles, both
			// the 3-circle and the 6-circle stars turn gold.
			chicago3CirclesStar_gold.SetActive (true);
			chicago3CirclesStar_grey.SetActive (false);
		}
		if(chicagoCirclesPref >= 6)
		{
			chicago6CirclesStar_gold.SetActive (true);
			chicago6CirclesStar_grey.SetActive (false);
		}
		if(LABoxesPref >= 3)
		{
			LA3BoxesStar_gold.SetActive (true);
			LA3BoxesStar_grey.SetActive (false);
		}
		if(globalCoordsPref >= 5)
		{
			// With globalCoords at 7, the five-coordinate star turns gold and the ten-coordinate
			// star stays grey.
			fiveCoordStar_gold.SetActive  (true);
			fiveCoordStar_grey.SetActive (false);
		}
		if(globalCoordsPref >= 10)
		{
			tenCoordStar_gold.SetActive (true);
			tenCoordStar_grey.SetActive (false);
		}
		if(flightsPref >= 2)
		{
			twoFlightsStar_gold.SetActive (true);
			twoFlightsStar_grey.SetActive (false);
		}
		if(goldenGatePref == 1)
		{
			// Landmark stars need their flag to be exactly 1; any other stored value, such as 2,
			// leaves the star grey.
			goldenGateStar_gold.SetActive (true);
			goldenGateStar_grey.SetActive (false);
		}
		if(libertyPref == 1)
		{
			libertyStar_gold.SetActive (true);
			libertyStar_grey.SetActive (false);
		}
		if(whiteHousePref == 1)
		{
			whiteHouseStar_gold.SetActive (true);
			whiteHouseStar_grey.SetActive (false);
		}
		if(londonBoatPref == 1)
		{
			londonBoatStar_gold.SetActive (true);
			londonBoatStar_grey.SetActive (false);
		}
		if(mountRushmorePref == 1)
		{
			mountRushmore_gold.SetActive (true);
			mountRushmore_grey.SetActive (false);
		}
		if(mountStHelensPref == 1)
		{
			mountStHelens_gold.SetActive (true);
			mountStHelens_grey.SetActive (false);
		}
		if(globalAdsPref >= 3)
		{
			threeAdvertisementsStar_gold.SetActive (true);
			threeAdvertisementsStar_grey.SetActive (false);
		}
		if(globalAdsPref >= 6)
		{
			sixAdvertisementsStar_gold.SetActive (true);
			sixAdvertisementsStar_grey.SetActive (false);
		}
		//PLANES START
		if(fiveCoordStar_gold.activeSelf == true && twoFlightsStar_gold.activeSelf == true && mediumPlanePref != 1)
		{
			// Each plane needs a set pair of gold stars. With the five-coordinate and two-flight
			// stars lit and c241_Unlocked not yet 1, the flag is set and the event is sent.
			PlayerPrefs.SetInt ("c241_Unlocked", 1);
			Analytics.CustomEvent ("c241 Unlocked!");
		}
		if(goldenGateStar_gold.activeSelf == true && libertyStar_gold.activeSelf == true && largePlanePref != 1)
		{
			PlayerPrefs.SetInt ("AN-24PB_Unlocked", 1);
			Analytics.CustomEvent ("AN-24PB Unlocked!");
		}
		if(chicago3CirclesStar_gold.activeSelf == true && LA3BoxesStar_gold.activeSelf == true && boeingPlanePref != 1)
		{
			PlayerPrefs.SetInt ("Boeing747_Unlocked", 1);
			Analytics.CustomEvent ("Boeing Unlocked!");
		}
		if(whiteHouseStar_gold.activeSelf == true && londonBoatStar_gold.activeSelf == true && militaryTransportPlanePref != 1)
		{
			PlayerPrefs.SetInt ("MilitaryTransportPlane_Unlocked", 1);
			Analytics.CustomEvent ("Military Transport Unlocked!");
		}
		if(mountRushmore_gold.activeSelf == true && mountStHelens_gold.activeSelf == true && stealthJetPref != 1)
		{
			PlayerPrefs.SetInt ("StealthJet_Unlocked", 1);
			Analytics.CustomEvent ("Stealth Jet Unlocked!");
		}
		if(threeAdvertisementsStar_gold.activeSelf == true && chicago6CirclesStar_gold.activeSelf == true && stealthBomberPref != 1)
		{
			// Pairs can mix categories: this one needs the three-ads star and the six-circles
			// star.
			PlayerPrefs.SetInt ("StealthBomber_Unlocked", 1);
			Analytics.CustomEvent ("B-2 Spirit Unlocked!");
		}
		if(sixAdvertisementsStar_gold.activeSelf == true && tenCoordStar_gold.activeSelf == true && stealthDronePref != 1)
		{
			PlayerPrefs.SetInt ("MQ9Drone_Unlocked", 1);
			Analytics.CustomEvent ("MQ9 Drone Unlocked!");	
		}
	}
	
	/// <summary>
	/// Drags only act on the object tagged starList. Each drag frame scrolls the list and then
	/// reruns the whole pass from Start, so progress saved elsewhere while the list is open appears
	/// on the next drag.
	/// </summary>
	public void OnMouseDrag ()
	{
		if(this.gameObject.tag == "starList")
		{
			if(Input.touches.Length > 0) 
			{
				// The first touch's frame delta, scaled by scrollSpeed and frame time, becomes a
				// world-space y move. With no touches the list does not move, but the refresh
				// below still runs.
				var currentPosY = Input.touches[0].deltaPosition.y * scrollSpeed * Time.deltaTime;
				transform.Translate(0, currentPosY, 0, Space.World);
				Vector3 pos = transform.localPosition;
				// After the move, x and z are pinned to fixed local values and y is clamped to
				// [minY, maxY], so the list only slides vertically within its bounds.
				pos.x = Mathf.Clamp (transform.localPosition.x, -0.8448f, -0.8448f);
				pos.y = Mathf.Clamp (transform.localPosition.y, minY, maxY);
				pos.z = Mathf.Clamp (transform.localPosition.z, 14.6f, 14.6f);
				transform.localPosition = pos;
			}

			//SECOND STARTS
			globalCoordsPref = PlayerPrefs.GetInt ("globalCoords");
			flightsPref = PlayerPrefs.GetInt ("flights");
			goldenGatePref = PlayerPrefs.GetInt ("goldenGate");
			chicagoCirclesPref = PlayerPrefs.GetInt ("CHICAGOTOTAL");
			LABoxesPref = PlayerPrefs.GetInt ("LATOTAL");
			helensPref = PlayerPrefs.GetInt ("helens");
			libertyPref = PlayerPrefs.GetInt ("libertyStatue");
			whiteHousePref = PlayerPrefs.GetInt ("whiteHouse");
			londonBoatPref = PlayerPrefs.GetInt ("londonBoat");
			mountRushmorePref = PlayerPrefs.GetInt ("mountRushmore");
			mountStHelensPref = PlayerPrefs.GetInt ("mountStHelens");
			globalAdsPref = PlayerPrefs.GetInt ("globalAdsWatched");

			#region PLANESPREFS
			// The order matches Start: unlock flags are read before this pass writes any of them.
			mediumPlanePref = PlayerPrefs.GetInt ("c241_Unlocked");
			largePlanePref = PlayerPrefs.GetInt ("AN-24PB_Unlocked");
			boeingPlanePref = PlayerPrefs.GetInt ("Boeing747_Unlocked");
			militaryTransportPlanePref = PlayerPrefs.GetInt ("MilitaryTransportPlane_Unlocked");
			stealthJetPref = PlayerPrefs.GetInt ("StealthJet_Unlocked");
			stealthBomberPref = PlayerPrefs.GetInt ("StealthBomber_Unlocked");
			stealthDronePref = PlayerPrefs.GetInt ("MQ9Drone_Unlocked");
			#endregion

			//Chicago Circles Stars
			if(chicagoCirclesPref >= 3)
			{
				chicago3CirclesStar_gold.SetActive (true);
				chicago3CirclesStar_grey.SetActive (false);
			}
			if(chicagoCirclesPref >= 6)
			{
				chicago6CirclesStar_gold.SetActive (true);
				chicago6CirclesStar_grey.SetActive (false);
			}
			if(LABoxesPref >= 3)
			{
				LA3BoxesStar_gold.SetActive (true);
				LA3BoxesStar_grey.SetActive (false);
			}
			if(globalCoordsPref >= 5)
			{
				fiveCoordStar_gold.SetActive  (true);
				fiveCoordStar_grey.SetActive (false);
			}
			if(globalCoordsPref >= 10)
			{
				tenCoordStar_gold.SetActive (true);
				tenCoordStar_grey.SetActive (false);
			}
			if(flightsPref >= 2)
			{
				twoFlightsStar_gold.SetActive (true);
				twoFlightsStar_grey.SetActive (false);
			}
			if(goldenGatePref == 1)
			{
				goldenGateStar_gold.SetActive (true);
				goldenGateStar_grey.SetActive (false);
			}
			if(libertyPref == 1)
			{
				libertyStar_gold.SetActive (true);
				libertyStar_grey.SetActive (false);
			}
			if(whiteHousePref == 1)
			{
				whiteHouseStar_gold.SetActive (true);
				whiteHouseStar_grey.SetActive (false);
			}
			if(londonBoatPref == 1)
			{
				londonBoatStar_gold.SetActive (true);
				londonBoatStar_grey.SetActive (false);
			}
			if(mountRushmorePref == 1)
			{
				mountRushmore_gold.SetActive (true);
				mountRushmore_grey.SetActive (false);
			}
			if(mountStHelensPref == 1)
			{
				mountStHelens_gold.SetActive (true);
				mountStHelens_grey.SetActive (false);
			}
			if(globalAdsPref >= 3)
			{
				threeAdvertisementsStar_gold.SetActive (true);
				threeAdvertisementsStar_grey.SetActive (false);
			}
			if(globalAdsPref >= 6)
			{
				sixAdvertisementsStar_gold.SetActive (true);
				sixAdvertisementsStar_grey.SetActive (false);
			}
			//PLANES START
			if(fiveCoordStar_gold.activeSelf == true && twoFlightsStar_gold.activeSelf == true && mediumPlanePref != 1)
			{
				// As in Start, an unlock already stored as 1 is not rewritten or reported again.
				PlayerPrefs.SetInt ("c241_Unlocked", 1);
				Analytics.CustomEvent ("c241 Unlocked!");
			}
			if(goldenGateStar_gold.activeSelf == true && libertyStar_gold.activeSelf == true && largePlanePref != 1)
			{
				PlayerPrefs.SetInt ("AN-24PB_Unlocked", 1);
				Analytics.CustomEvent ("AN-24PB Unlocked!");
			}
			if(chicago3CirclesStar_gold.activeSelf == true && LA3BoxesStar_gold.activeSelf == true && boeingPlanePref != 1)
			{
				PlayerPrefs.SetInt ("Boeing747_Unlocked", 1);
				Analytics.CustomEvent ("Boeing Unlocked!");
			}
			if(whiteHouseStar_gold.activeSelf == true && londonBoatStar_gold.activeSelf == true && militaryTransportPlanePref != 1)
			{
				PlayerPrefs.SetInt ("MilitaryTransportPlane_Unlocked", 1);
				Analytics.CustomEvent ("Military Transport Unlocked!");
			}
			if(mountRushmore_gold.activeSelf == true && mountStHelens_gold.activeSelf == true && stealthJetPref != 1)
			{
				PlayerPrefs.SetInt ("StealthJet_Unlocked", 1);
				Analytics.CustomEvent ("Stealth Jet Unlocked!");
			}
			if(threeAdvertisementsStar_gold.activeSelf == true && chicago6CirclesStar_gold.activeSelf == true && stealthBomberPref != 1)
			{
				PlayerPrefs.SetInt ("StealthBomber_Unlocked", 1);
				Analytics.CustomEvent ("B-2 Spirit Unlocked!");
			}
			if(sixAdvertisementsStar_gold.activeSelf == true && tenCoordStar_gold.activeSelf == true && stealthDronePref != 1)
			{
				PlayerPrefs.SetInt ("MQ9Drone_Unlocked", 1);
				Analytics.CustomEvent ("MQ9 Drone Unlocked!");	
			}
		}
	}
}
