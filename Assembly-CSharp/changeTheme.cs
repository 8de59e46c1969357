/*
 * Cycles a fixed set of materials through four texture sets on each click, using this object's own
 * tag as the current-theme state. OnMouseDown reads the tag and starts the coroutine for the next
 * theme, in the order og, snow, scifi, me and back to og. Each coroutine shows one icon and hides
 * the other three, plays a clip, waits 0.1 s, and then writes the new tag. It then swaps every
 * material's main texture. Start puts the og textures on all materials, whatever the materials
 * held before. If the tag is none of the four theme tags, clicks do nothing.
 */
using UnityEngine;
using System.Collections;

public class changeTheme : MonoBehaviour
{
    /// <summary>
    /// Each theme has its own clip: effect1C for snow, effect2C for scifi, effect3C for me and
    /// effect4C for og.
    /// </summary>
    public AudioSource thisS;
    public AudioClip effect1C;
    public AudioClip effect2C;
    public AudioClip effect3C;
    public AudioClip effect4C;

    /// <summary>
    /// Materials whose mainTexture is swapped. Changing a material changes every renderer that
    /// shares it. Each material has one texture in each of the four Texture2D groups below, matched
    /// by suffix.
    /// </summary>
    public Material buildings;
    public Material roads;
    public Material rails;
	/// <summary>
	/// Adding a material means a new field here and a texture in each of the four sets. It also
	/// needs a line in Start and in every coroutine. An unassigned texture field sets that
	/// mainTexture to null.
	/// </summary>
	public Material tex0;
	public Material tex1;
	public Material tex2;
	public Material tex3;
	public Material tex4;
	public Material tex5;
	public Material tex6;
	public Material tex7;
	public Material tex8;
	public Material tex9;
	public Material tex10;
	public Material tex11;
	public Material tex12;
	public Material tex13;
	public Material tex14;
	public Material tex15;
	public Material tex16;
	public Material tex17;
	public Material tex18;
	public Material trees;
	public Material treetops;


	/// <summary>
	/// og set, applied both by Start and by themeOG.
	/// </summary>
	public Texture2D og_buildings;
	public Texture2D og_roads;
	public Texture2D og_rails;
	public Texture2D og_tex0;
	public Texture2D og_tex1;
	public Texture2D og_tex2;
	public Texture2D og_tex3;
	public Texture2D og_tex4;
	public Texture2D og_tex5;
	public Texture2D og_tex6;
	public Texture2D og_tex7;
	public Texture2D og_tex8;
	public Texture2D og_tex9;
	public Texture2D og_tex10;
	public Texture2D og_tex11;
	public Texture2D og_tex12;
	public Texture2D og_tex13;
	public Texture2D og_tex14;
	public Texture2D og_tex15;
	public Texture2D og_tex16;
	public Texture2D og_tex17;
	public Texture2D og_tex18;
	public Texture2D og_trees;
	public Texture2D og_treetops;

	/// <summary>
	/// snow set, applied by themeSnow.
	/// </summary>
	public Texture2D snow_buildings;
	public Texture2D snow_roads;
	public Texture2D snow_rails;
	public Texture2D snow_tex0;
	public Texture2D snow_tex1;
	public Texture2D snow_tex2;
	public Texture2D snow_tex3;
	public Texture2D snow_tex4;
	public Texture2D snow_tex5;
	public Texture2D snow_tex6;
	public Texture2D snow_tex7;
	public Texture2D snow_tex8;
	public Texture2D snow_tex9;
	public Texture2D snow_tex10;
	public Texture2D snow_tex11;
	public Texture2D snow_tex12;
	public Texture2D snow_tex13;
	public Texture2D snow_tex14;
	public Texture2D snow_tex15;
	public Texture2D snow_tex16;
	public Texture2D snow_tex17;
	public Texture2D snow_tex18;
	public Texture2D snow_trees;
	public Texture2D snow_treetops;

	/// <summary>
	/// scifi set, applied by themeScifi.
	/// </summary>
	public Texture2D scifi_buildings;
	public Texture2D scifi_roads;
	public Texture2D scifi_rails;
	public Texture2D scifi_tex0;
	public Texture2D scifi_tex1;
	public Texture2D scifi_tex2;
	public Texture2D scifi_tex3;
	public Texture2D scifi_tex4;
	public Texture2D scifi_tex5;
	public Texture2D scifi_tex6;
	public Texture2D scifi_tex7;
	public Texture2D scifi_tex8;
	public Texture2D scifi_tex9;
	public Texture2D scifi_tex10;
	public Texture2D scifi_tex11;
	public Texture2D scifi_tex12;
	public Texture2D scifi_tex13;
	public Texture2D scifi_tex14;
	public Texture2D scifi_tex15;
	public Texture2D scifi_tex16;
	public Texture2D scifi_tex17;
	public Texture2D scifi_tex18;
	public Texture2D scifi_trees;
	public Texture2D scifi_treetops;

	/// <summary>
	/// me set, applied by themeMe.
	/// </summary>
	public Texture2D me_buildings;
	public Texture2D me_roads;
	public Texture2D me_rails;
	public Texture2D me_tex0;
	public Texture2D me_tex1;
	public Texture2D me_tex2;
	public Texture2D me_tex3;
	public Texture2D me_tex4;
	public Texture2D me_tex5;
	public Texture2D me_tex6;
	public Texture2D me_tex7;
	public Texture2D me_tex8;
	public Texture2D me_tex9;
	public Texture2D me_tex10;
	public Texture2D me_tex11;
	public Texture2D me_tex12;
	public Texture2D me_tex13;
	public Texture2D me_tex14;
	public Texture2D me_tex15;
	public Texture2D me_tex16;
	public Texture2D me_tex17;
	public Texture2D me_tex18;
	public Texture2D me_trees;
	public Texture2D me_treetops;

    /// <summary>
    /// After a theme coroutine, one of these is active: grey for og, white for snow, blue for
    /// scifi, red for me.
    /// </summary>
    public GameObject greyIcon;
    public GameObject whiteIcon;
    public GameObject blueIcon;
    public GameObject redIcon;

    /// <summary>
    /// Resets the textures but not the tag or icons, so the scene's starting tag and icon should
    /// match the og look.
    /// </summary>
    private void Start ()
	{
		buildings.mainTexture = og_buildings;
		roads.mainTexture = og_roads;
		rails.mainTexture = og_rails;

		tex0.mainTexture = og_tex0;
		tex1.mainTexture = og_tex1;
		tex2.mainTexture = og_tex2;
		tex3.mainTexture = og_tex3;
		tex4.mainTexture = og_tex4;
		tex5.mainTexture = og_tex5;
		tex6.mainTexture = og_tex6;
		tex7.mainTexture = og_tex7;
		tex8.mainTexture = og_tex8;
		tex9.mainTexture = og_tex9;
		tex10.mainTexture = og_tex10;
		tex11.mainTexture = og_tex11;
		tex12.mainTexture = og_tex12;
		tex13.mainTexture = og_tex13;
		tex14.mainTexture = og_tex14;
		tex15.mainTexture = og_tex15;
		tex16.mainTexture = og_tex16;
		tex17.mainTexture = og_tex17;
		tex18.mainTexture = og_tex18;
		trees.mainTexture = og_trees;
		treetops.mainTexture = og_treetops;
	}

	/// <summary>
	/// The ifs are separate checks, not else-if, but only one runs per click. StartCoroutine runs a
	/// coroutine only up to its first yield, and each coroutine writes the tag after its 0.1 s
	/// wait. The checks that follow therefore still see the old tag. Writing the tag before that
	/// wait would chain a single click through every later branch. A second click inside the wait
	/// also sees the old tag and starts the same theme again.
	/// </summary>
	private void OnMouseDown()
	{
		if(this.gameObject.tag == "themeOG")
		{
			StartCoroutine("themeSnow");
		}
		if(this.gameObject.tag == "themeSnow")
		{
			StartCoroutine("themeScifi");
		}
		if(this.gameObject.tag == "themeScifi")
		{
			StartCoroutine("themeMe");
		}
		if(this.gameObject.tag == "themeMe")
		{
			StartCoroutine("themeOG");
		}
	}
        
    /// <summary>
    /// The last step of the cycle, reached from the themeMe tag. It restores the same textures
    /// Start applies.
    /// </summary>
    IEnumerator themeOG()
    {
        greyIcon.SetActive(true);
        whiteIcon.SetActive(false);
        blueIcon.SetActive(false);
        redIcon.SetActive(false);
        thisS.clip = effect4C;
        thisS.Play();
        // Sound and icon change at once; the tag and textures follow after this delay.
        yield return new WaitForSeconds(0.1f);
        this.gameObject.tag = "themeOG";
        buildings.mainTexture = og_buildings;
		roads.mainTexture = og_roads;
		rails.mainTexture = og_rails;
		tex0.mainTexture = og_tex0;
		tex1.mainTexture = og_tex1;
		tex2.mainTexture = og_tex2;
		tex3.mainTexture = og_tex3;
		tex4.mainTexture = og_tex4;
		tex5.mainTexture = og_tex5;
		tex6.mainTexture = og_tex6;
		tex7.mainTexture = og_tex7;
		tex8.mainTexture = og_tex8;
		tex9.mainTexture = og_tex9;
		tex10.mainTexture = og_tex10;
		tex11.mainTexture = og_tex11;
		tex12.mainTexture = og_tex12;
		tex13.mainTexture = og_tex13;
		tex14.mainTexture = og_tex14;
		tex15.mainTexture = og_tex15;
		tex16.mainTexture = og_tex16;
		tex17.mainTexture = og_tex17;
		tex18.mainTexture = og_tex18;
		trees.mainTexture = og_trees;
		treetops.mainTexture = og_treetops;
    }
   
     /// <summary>
     /// Reached from the themeOG tag.
     /// </summary>
     IEnumerator themeSnow()
    {
        greyIcon.SetActive(false);
        whiteIcon.SetActive(true);
        blueIcon.SetActive(false);
        redIcon.SetActive(false);
        thisS.clip = effect1C;
        thisS.Play();
        yield return new WaitForSeconds(0.1f);
        this.gameObject.tag = "themeSnow";
        buildings.mainTexture = snow_buildings;
		roads.mainTexture = snow_roads;
		rails.mainTexture = snow_rails;
		tex0.mainTexture = snow_tex0;
		tex1.mainTexture = snow_tex1;
		tex2.mainTexture = snow_tex2;
		tex3.mainTexture = snow_tex3;
		tex4.mainTexture = snow_tex4;
		tex5.mainTexture = snow_tex5;
		tex6.mainTexture = snow_tex6;
		tex7.mainTexture = snow_tex7;
		tex8.mainTexture = snow_tex8;
		tex9.mainTexture = snow_tex9;
		tex10.mainTexture = snow_tex10;
		tex11.mainTexture = snow_tex11;
		tex12.mainTexture = snow_tex12;
		tex13.mainTexture = snow_tex13;
		tex14.mainTexture = snow_tex14;
		tex15.mainTexture = snow_tex15;
		tex16.mainTexture = snow_tex16;
		tex17.mainTexture = snow_tex17;
		tex18.mainTexture = snow_tex18;
		trees.mainTexture = snow_trees;
		treetops.mainTexture = snow_treetops;
    }

	/// <summary>
	/// Reached from the themeSnow tag.
	/// </summary>
	IEnumerator themeScifi()
    {
        greyIcon.SetActive(false);
        whiteIcon.SetActive(false);
        blueIcon.SetActive(true);
        redIcon.SetActive(false);
        thisS.clip = effect2C;
        thisS.Play();
        yield return new WaitForSeconds(0.1f);
        this.gameObject.tag = "themeScifi";
        buildings.mainTexture = scifi_buildings;
		roads.mainTexture = scifi_roads;
		rails.mainTexture = scifi_rails;
		tex0.mainTexture = scifi_tex0;
		tex1.mainTexture = scifi_tex1;
		tex2.mainTexture = scifi_tex2;
		tex3.mainTexture = scifi_tex3;
		tex4.mainTexture = scifi_tex4;
		tex5.mainTexture = scifi_tex5;
		tex6.mainTexture = scifi_tex6;
		tex7.mainTexture = scifi_tex7;
		tex8.mainTexture = scifi_tex8;
		tex9.mainTexture = scifi_tex9;
		tex10.mainTexture = scifi_tex10;
		tex11.mainTexture = scifi_tex11;
		tex12.mainTexture = scifi_tex12;
		tex13.mainTexture = scifi_tex13;
		tex14.mainTexture = scifi_tex14;
		tex15.mainTexture = scifi_tex15;
		tex16.mainTexture = scifi_tex16;
		tex17.mainTexture = scifi_tex17;
		tex18.mainTexture = scifi_tex18;
		trees.mainTexture = scifi_trees;
		treetops.mainTexture = scifi_treetops;
    }
	/// <summary>
	/// Reached from the themeScifi tag; the next click returns to og.
	/// </summary>
	IEnumerator themeMe()
    {
        greyIcon.SetActive(false);
        whiteIcon.SetActive(false);
        blueIcon.SetActive(false);
        redIcon.SetActive(true);
        thisS.clip = effect3C;
        thisS.Play();
        yield return new WaitForSeconds(0.1f);
        this.gameObject.tag = "themeMe";
        buildings.mainTexture =me_buildings;
		roads.mainTexture = me_roads;
		rails.mainTexture = me_rails;
		tex0.mainTexture = me_tex0;
		tex1.mainTexture = me_tex1;
		tex2.mainTexture = me_tex2;
		tex3.mainTexture = me_tex3;
		tex4.mainTexture = me_tex4;
		tex5.mainTexture = me_tex5;
		tex6.mainTexture = me_tex6;
		tex7.mainTexture = me_tex7;
		tex8.mainTexture = me_tex8;
		tex9.mainTexture = me_tex9;
		tex10.mainTexture = me_tex10;
		tex11.mainTexture = me_tex11;
		tex12.mainTexture = me_tex12;
		tex13.mainTexture = me_tex13;
		tex14.mainTexture = me_tex14;
		tex15.mainTexture = me_tex15;
		tex16.mainTexture = me_tex16;
		tex17.mainTexture = me_tex17;
		tex18.mainTexture = me_tex18;
		trees.mainTexture = me_trees;
		treetops.mainTexture = me_treetops;
    }
}
