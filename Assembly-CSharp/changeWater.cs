/*
 * Toggles water on river terrain tiles on each click, with this object's tag, waterOff or waterOn,
 * as the state. waterOn repeats a pass about every 4.1 s while checkr is true. Each pass finds the
 * Terrain child of wrldGO and gives tiles named terrain_253_, 254_ or 255_ the waterM material. It
 * also hands their renderers to riverScr and enables it. waterOff clears checkr so that loop ends
 * at its next check. It then gives those tile groups lightM, mediumM and heavyM and disables
 * riverScr.
 */
using UnityEngine;
using System.Collections;

public class changeWater : MonoBehaviour 
{
    public Material waterMorning;
    public Material waterAfternoon;
    public Material waterDusk;
    public Material waterNight;
    public Material waterM;
    public Material lightM;
    public Material mediumM;
    public Material heavyM;

    public AudioSource thisS;
    public AudioClip effect1C;
    public AudioClip effect2C;

    public GameObject greyIcon;
    public GameObject blueIcon;
    public GameObject ToD;

    public Transform wrldGO;
    public Transform wrldTerrain;
    public float t;
    public float duration;
    public Renderer[] children;
    public Material[] ms;
    public RiverRefraction riverScr;

    public bool checkr;
    public bool waterOnBool;
    public bool morningW;
    public bool afternoonW;
    public bool duskW;
    public bool nightW;

    /// <summary>
    /// Only one branch runs per click, because both coroutines change the tag after their first
    /// yield.
    /// </summary>
    private void OnMouseDown()
	{
        if(this.gameObject.tag == "waterOff")
        {
           StartCoroutine("waterOn");
        }
        if(this.gameObject.tag == "waterOn")
        {
           StartCoroutine("waterOff");
        }
    }
    /// <summary>
    /// The loop keeps running passes so that tiles loaded later also get water.
    /// </summary>
    IEnumerator waterOn()
    {
        checkr = true;
        greyIcon.SetActive(false);
        blueIcon.SetActive(true);
        thisS.clip = effect1C;
        thisS.Play();
while (checkr)
{
        yield return new WaitForSeconds(0.1f);
        // FindChild returns null before the world has streamed in; the tiles then wait for a later
        // pass.
        wrldTerrain = wrldGO.transform.FindChild("Terrain");
        if (wrldTerrain != null)
        foreach (Transform objT in wrldTerrain)
        {
            if (objT.name.Contains("terrain_253_") || objT.name.Contains("terrain_254_") || objT.name.Contains("terrain_255_"))
            {
                // Reassigned for each matching tile, so after a pass riverScr holds only the last
                // tile's renderers.
                riverScr.renderers = objT.GetComponents<Renderer>();
                // All four time-of-day tags give the same waterM. If ToD has another tag, the tile
                // keeps its material, but riverScr is still enabled.
                if (ToD.tag == "ToD_0800")
                {
                    objT.transform.gameObject.GetComponent<Renderer>().material = waterM;
                }
                if (ToD.tag == "ToD_1600")
                {
                    objT.transform.gameObject.GetComponent<Renderer>().material = waterM;
                }
                if (ToD.tag == "ToD_2000")
                {
                     objT.transform.gameObject.GetComponent<Renderer>().material = waterM;
                }
                if (ToD.tag == "ToD_2400")
                {
                    objT.transform.gameObject.GetComponent<Renderer>().material = waterM;
                }
                riverScr.enabled = true;
            }
        }
            
        this.gameObject.tag = "waterOn";
        // Together with the 0.1 s wait, each pass takes about 4.1 s; waterOnBool becomes true
        // after the first full pass.
        yield return new WaitForSeconds(4.0f);
        waterOnBool = true;
}
    }

    IEnumerator waterOff()
    {
        checkr = false;
        greyIcon.SetActive(true);
        blueIcon.SetActive(false);
        thisS.clip = effect2C;
        thisS.Play();
        yield return new WaitForSeconds(0.1f);
        wrldTerrain = wrldGO.transform.FindChild("Terrain");
        // Each tile group gets its own material back, lightM, mediumM or heavyM.
        foreach (Transform objT in wrldTerrain)
        {
            if (objT.name.Contains("terrain_253_"))
            {
                objT.transform.gameObject.GetComponent<Renderer>().material = lightM;
            }
            if (objT.name.Contains("terrain_254_"))
            {
                objT.transform.gameObject.GetComponent<Renderer>().material = mediumM;
            }
            if (objT.name.Contains("terrain_255_"))
            {
               objT.transform.gameObject.GetComponent<Renderer>().material = heavyM;
            }
            // Set inside the loop, so the tag turns waterOff only if Terrain has at least one
            // child.
            riverScr.enabled = false;
            this.gameObject.tag = "waterOff";
        }
    }
}
