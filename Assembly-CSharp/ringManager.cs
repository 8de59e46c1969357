/*
 * Shows landmark targets the player has not yet reached, but only while infoScr's rounded position
 * lies inside that landmark's region. Completion is stored as a PlayerPrefs int per landmark,
 * where 1 means done; any other value, including 0 for a key never saved, means not done. Start
 * loads the flags once and Update reloads them every frame. Update then checks each
 * latitude/longitude box: uncollected targets are detached from their parent and activated, and
 * collected ones are deactivated. The latitude ranges of the boxes do not overlap, so at most one
 * region acts per frame.
 */
using UnityEngine;

public class ringManager : MonoBehaviour
{
    /// <summary>
    /// Read only for latitudeRounded and longitudeRounded; the bounds below compare them
    /// inclusively, with west longitudes negative.
    /// </summary>
    public planeInfo infoScr;

    /////////////////////////////////////CHICAGO
    public GameObject ring1_CHICAGO;
    public GameObject ring2_CHICAGO;
    public GameObject ring3_CHICAGO;
    public GameObject ring4_CHICAGO;
    public GameObject ring5_CHICAGO;
    public GameObject ring6_CHICAGO;
    public GameObject ring7_CHICAGO;

    /////////////////////////////////////LOS ANGELES
    public GameObject box1_LA;
    public GameObject box2_LA;
    public GameObject box3_LA;
    public GameObject box4_LA;
    public GameObject box5_LA;

    /////////////////////////////////////SAN FRANCISCO
    public GameObject goldenGateBridge_SANFRAN;

    /////////////////////////////////////NEW YORK CITY
    public GameObject libertyStatue_NYC;

    /////////////////////////////////////LONDON
    public GameObject boat_LONDON;

    /////////////////////////////////////MISC
    public GameObject mountRushmoreSphere;
    /// <summary>
    /// Each misc sphere has its own region box near the end of Update, separate from the city
    /// boxes.
    /// </summary>
    public GameObject mountStHelensSphere;

    /////////////////////////////////////ChicagoBoolArray
    //1-Sears Tower
    public int chicago_ST;

    //2-Bean
    public int chicago_B;

    //3-Hancock
    public int chicago_HB;

    //4-NavyPier
    public int chicago_NP;

    //5-Underground
    public int chicago_U;

    //6-ChicagoRiver
    public int chicago_CR;

    //7-SoldierFields
    public int chicago_SF;

    /////////////////////////////////////LA boolArray
    //8-US Bank Tower
    public int LA_BT;

    //9-Staples Center
    public int LA_SC;

    //10-Dodger Stadium
    public int LA_DS;

    //11-SunsetStrip
    public int LA_SS;

    //12-LA River
    public int LA_RR;

    /////////////////////////////////////San Fran boolArray
    //13-Golden Gate Bridge
    public int sanFran_GG;

    /////////////////////////////////////New York City boolArray
    //14-Statue of Liberty
    public int NYC_SoL;

    /////////////////////////////////////LA - Boxes boolArray
    //15-Boxes
    public int LA_Boxes;

    /////////////////////////////////////DC 
    public int DC_WH;

    /////////////////////////////////////LONDON
    public int london_Boat;

    /////////////////////////////////////Misc
    public int mountRushmore;
    public int mountStHelens;

    // Use this for initialization
    void Start()
    {
        //Chicago 
        chicago_ST = PlayerPrefs.GetInt("Chicago_SearsTower");
        // GetInt yields 0 for a missing key, so on a fresh install every landmark reads as not
        // done and its target can appear.
        chicago_B = PlayerPrefs.GetInt("Chicago_Bean");
        chicago_HB = PlayerPrefs.GetInt("Chicago_Hancock");
        chicago_NP = PlayerPrefs.GetInt("Chicago_NavyPier");
        chicago_U = PlayerPrefs.GetInt("Chicago_Underground");
        chicago_CR = PlayerPrefs.GetInt("Chicago_ChicagoRiver");
        chicago_SF = PlayerPrefs.GetInt("Chicago_SoldierField");

        //LA
        LA_BT = PlayerPrefs.GetInt("LA_USBankTower");
        LA_SC = PlayerPrefs.GetInt("LA_StaplesCenter");
        LA_DS = PlayerPrefs.GetInt("LA_DodgerStadium");
        LA_SS = PlayerPrefs.GetInt("LA_SunsetStrip");
        LA_RR = PlayerPrefs.GetInt("LA_River");

        //SanFran
        sanFran_GG = PlayerPrefs.GetInt("goldenGate");

        //NYC
        NYC_SoL = PlayerPrefs.GetInt("libertyStatue");

        //DC
        DC_WH = PlayerPrefs.GetInt("whiteHouse");

        //london
        london_Boat = PlayerPrefs.GetInt("londonBoat");

        //Miscellaneous
        mountRushmore = PlayerPrefs.GetInt("mountRushmore");
        mountStHelens = PlayerPrefs.GetInt("mountStHelens");
    }


    // Update is called once per frame
    void Update()
    {
        //Chicago 
        chicago_ST = PlayerPrefs.GetInt("Chicago_SearsTower");
        // Reloaded every frame so a flag written by any code, including the whiteHouse write
        // further down, takes effect on the next frame.
        chicago_B = PlayerPrefs.GetInt("Chicago_Bean");
        chicago_HB = PlayerPrefs.GetInt("Chicago_Hancock");
        chicago_NP = PlayerPrefs.GetInt("Chicago_NavyPier");
        chicago_U = PlayerPrefs.GetInt("Chicago_Underground");
        chicago_CR = PlayerPrefs.GetInt("Chicago_ChicagoRiver");
        chicago_SF = PlayerPrefs.GetInt("Chicago_SoldierField");

        //LA
        LA_BT = PlayerPrefs.GetInt("LA_USBankTower");
        LA_SC = PlayerPrefs.GetInt("LA_StaplesCenter");
        LA_DS = PlayerPrefs.GetInt("LA_DodgerStadium");
        LA_SS = PlayerPrefs.GetInt("LA_SunsetStrip");
        LA_RR = PlayerPrefs.GetInt("LA_River");

        //SanFran
        sanFran_GG = PlayerPrefs.GetInt("goldenGate");

        //NYC
        NYC_SoL = PlayerPrefs.GetInt("libertyStatue");

        //DC
        DC_WH = PlayerPrefs.GetInt("whiteHouse");

        //london
        london_Boat = PlayerPrefs.GetInt("londonBoat");

        //Miscellaneous
        mountRushmore = PlayerPrefs.GetInt("mountRushmore");
        mountStHelens = PlayerPrefs.GetInt("mountStHelens");


        //Chicago Location
        if (infoScr.latitudeRounded >= 41.848f && infoScr.latitudeRounded <= 41.9f && infoScr.longitudeRounded <= -87.6056f && infoScr.longitudeRounded >= -87.6518f)
        {
            //1-Sears Tower
            if (chicago_ST != 1)
            {
                // Runs when latitude is within 41.848 to 41.9 and longitude within -87.6518 to
                // -87.6056; for example 41.88, -87.63 passes both. Setting parent to null keeps
                // the ring's world position but frees it from its parent's transform and active
                // state.
                ring1_CHICAGO.gameObject.transform.parent = null;
                // Because it is detached first, activating it makes the ring visible even when its
                // former parent is inactive.
                ring1_CHICAGO.SetActive(true);
            }

            //2-Bean
            if (chicago_B != 1)
            {
                // Re-parenting repeats every frame while a landmark is not done; after the first
                // frame the parent is already null.
                ring2_CHICAGO.gameObject.transform.parent = null;
                ring2_CHICAGO.SetActive(true);
            }

            //3-Hancock
            if (chicago_HB != 1)
            {
                ring3_CHICAGO.gameObject.transform.parent = null;
                ring3_CHICAGO.SetActive(true);
            }

            //4-NavyPier
            if (chicago_NP != 1)
            {
                ring4_CHICAGO.gameObject.transform.parent = null;
                ring4_CHICAGO.SetActive(true);
            }

            //5-Underground
            if (chicago_U != 1)
            {
                ring5_CHICAGO.gameObject.transform.parent = null;
                ring5_CHICAGO.SetActive(true);
            }

            //6-ChicagoRiver
            if (chicago_CR != 1)
            {
                ring6_CHICAGO.gameObject.transform.parent = null;
                ring6_CHICAGO.SetActive(true);
            }

            //7-SoldierFields
            if (chicago_SF != 1)
            {
                ring7_CHICAGO.gameObject.transform.parent = null;
                ring7_CHICAGO.SetActive(true);
            }



            /////////////////////////////////////TURN OFF
            //1-Sears Tower
            if (chicago_ST == 1)
            {
                // This pass runs after the show pass, but a flag is either 1 or not, so each ring
                // is touched by only one of the two passes in a frame. Nothing here hides targets
                // once the player leaves the box, so they stay as the last matching frame left
                // them.
                ring1_CHICAGO.SetActive(false);
            }

            //2-Bean
            if (chicago_B == 1)
            {
                ring2_CHICAGO.SetActive(false);
            }

            //3-Hancock
            if (chicago_HB == 1)
            {
                ring3_CHICAGO.SetActive(false);
            }

            //4-NavyPier
            if (chicago_NP == 1)
            {
                ring4_CHICAGO.SetActive(false);
            }

            //5-Underground
            if (chicago_U == 1)
            {
                ring5_CHICAGO.SetActive(false);
            }

            //6-ChicagoRiver
            if (chicago_CR == 1)
            {
                ring6_CHICAGO.SetActive(false);
            }

            //7-SoldierFields
            if (chicago_SF == 1)
            {
                ring7_CHICAGO.SetActive(false);
            }
        }

        //Los Angeles Location
        if (infoScr.latitudeRounded >= 34.0114f && infoScr.latitudeRounded <= 34.0985f && infoScr.longitudeRounded <= -118.2067f && infoScr.longitudeRounded >= -118.416f)
        {
            //1-US Bank Tower
            if (LA_BT != 1)
            {
                // The LA box spans latitude 34.0114 to 34.0985 and longitude -118.416 to
                // -118.2067. box1 to box5 follow LA_BT, LA_SC, LA_DS, LA_SS and LA_RR in that
                // order.
                box1_LA.gameObject.transform.parent = null;
                box1_LA.SetActive(true);
            }

            // Show and hide are paired per landmark here rather than run in two passes as for
            // Chicago; the outcome per frame is the same.
            if (LA_BT == 1)
            {
                // Deactivation only; a collected box keeps whatever parent it had, which is null
                // if it was ever shown.
                box1_LA.SetActive(false);
            }

            //2-Staples Center
            if (LA_SC != 1)
            {
                box2_LA.gameObject.transform.parent = null;
                box2_LA.SetActive(true);
            }
            if (LA_SC == 1)
            {
                box2_LA.SetActive(false);
            }

            //3 Dodger Stadium
            if (LA_DS != 1)
            {
                box3_LA.gameObject.transform.parent = null;
                box3_LA.SetActive(true);
            }

            if (LA_DS == 1)
            {
                box3_LA.SetActive(false);
            }


            //4-SunsetStrip
            if (LA_SS != 1)
            {
                box4_LA.gameObject.transform.parent = null;
                box4_LA.SetActive(true);
            }

            if (LA_SS == 1)
            {
                box4_LA.SetActive(false);
            }

            //5-LA River
            if (LA_RR != 1)
            {
                box5_LA.gameObject.transform.parent = null;
                box5_LA.SetActive(true);
            }

            if (LA_RR == 1)
            {
                box5_LA.SetActive(false);
            }
        }

        //San Fran Location
        if (infoScr.latitudeRounded >= 37.7978f && infoScr.latitudeRounded <= 37.82f && infoScr.longitudeRounded <= -122.475f && infoScr.longitudeRounded >= -122.485f)
        {
            //Golden Gate Bridge
            if (sanFran_GG != 1)
            {
                // Narrow box: latitude 37.7978 to 37.82 and longitude -122.485 to -122.475, so
                // only about 0.01 degrees of longitude qualifies.
                goldenGateBridge_SANFRAN.gameObject.transform.parent = null;
                goldenGateBridge_SANFRAN.SetActive(true);
            }

            if (sanFran_GG == 1)
            {
                goldenGateBridge_SANFRAN.SetActive(false);
            }
        }

        //New York City Location
        if (infoScr.latitudeRounded >= 40.67f && infoScr.latitudeRounded <= 40.69f && infoScr.longitudeRounded <= -74.0364f && infoScr.longitudeRounded >= -74.0542f)
        {
            //Statue of Liberty
            if (NYC_SoL != 1)
            {
                // The box is latitude 40.67 to 40.69 and longitude -74.0542 to -74.0364.
                libertyStatue_NYC.gameObject.transform.parent = null;
                libertyStatue_NYC.SetActive(true);
            }

            if (NYC_SoL == 1)
            {
                libertyStatue_NYC.SetActive(false);
            }
        }

        //DC Location
        if (infoScr.latitudeRounded >= 38.888f && infoScr.latitudeRounded <= 38.893f && infoScr.longitudeRounded <= -77.0334f && infoScr.longitudeRounded >= -77.0393f)
        {
            //White House
            if (DC_WH != 1)
            {
                // This region has no object: entering the box marks whiteHouse done at once, and
                // the next frame's reload sets DC_WH to 1, which stops further writes.
                PlayerPrefs.SetInt("whiteHouse", 1);
            }
        }

        //London Location
        if (infoScr.latitudeRounded >= 51.491f && infoScr.latitudeRounded <= 51.507f && infoScr.longitudeRounded <= -0.0589f && infoScr.longitudeRounded >= -0.1158f)
        {
            if (london_Boat != 1)
            {
                // London's longitudes, -0.1158 to -0.0589, are still below zero, so the same
                // pattern of a <= east edge and a >= west edge applies.
                boat_LONDON.gameObject.transform.parent = null;
                boat_LONDON.SetActive(true);
            }

            if (london_Boat == 1)
            {
                boat_LONDON.SetActive(false);
            }
        }

        /////////////////////////////////////Miscellaneous
        //Rushmore Location
        if (infoScr.latitudeRounded >= 43.8592f && infoScr.latitudeRounded <= 43.8895f && infoScr.longitudeRounded <= -103.4496f && infoScr.longitudeRounded >= -103.4711f)
        {
            if (mountRushmore != 1)
            {
                // Rushmore box: latitude 43.8592 to 43.8895 and longitude -103.4711 to -103.4496;
                // once the flag is 1, the sphere is deactivated on each visit.
                mountRushmoreSphere.gameObject.transform.parent = null;
                mountRushmoreSphere.SetActive(true);
            }

            if (mountRushmore == 1)
            {
                mountRushmoreSphere.SetActive(false);
            }
        }

        //StHelens Location
        if (infoScr.latitudeRounded >= 46.1454f && infoScr.latitudeRounded <= 46.2419f && infoScr.longitudeRounded <= -122.1352f && infoScr.longitudeRounded >= -122.2308f)
        {
            if (mountStHelens != 1)
            {
                // St Helens box: latitude 46.1454 to 46.2419 and longitude -122.2308 to -122.1352;
                // the same show-or-hide rule applies as for the other spheres.
                mountStHelensSphere.gameObject.transform.parent = null;
                mountStHelensSphere.SetActive(true);
            }

            if (mountStHelens == 1)
            {
                mountStHelensSphere.SetActive(false);
            }
        }
    }//--->update
}
