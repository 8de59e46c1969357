/*
 * Cycles the scene through four times of day when this object is clicked. The object's tag names
 * the current phase, and OnMouseDown starts the coroutine for the next one in the order 0800,
 * 1600, 2000, 2400, then back to 0800. Each coroutine raises one phase flag, swaps the skybox and
 * retags the object. While the flag is up, Update advances the shared t from 0 toward 1 and blends
 * skybox, sun rotation, ambient light, fog, building and water colors and menu icons. The
 * coroutine then drops the flag, resets t and pins the blend values.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Analytics;

public class timeChange : MonoBehaviour {
	
	public Material buildingM;
	public Texture dayTex;
	public Texture nightTex;

	public Material ToD0800;
	public Material ToD1600;
	public Material ToD2000;
	public Material ToD2400;

	public Material ToD0800_1600;
	public Material ToD1600_2000;
	public Material ToD2000_2400;
	public Material ToD2400_0800;

	public Transform dlight;
	public float dlightRotation;

	public Light DL;

	public SpriteRenderer morningIcon;
	public SpriteRenderer afternoonIcon;
	public SpriteRenderer duskIcon;
	public SpriteRenderer nightIcon;

	public float duration;
	public float t;
	public float shaderBlend1;

	public bool morning;
	public bool afternoon;
	public bool dusk;
	public bool night;

	public bool buildingsNormal;
	public bool buildingsOFF;
	public bool buildingsTrans;
	public bool buildingsTrans2;
	public bool changing;
	public changeWater waterScr;
	public AudioSource thisS;
	/// <summary>
	/// Sets the start state the afternoon transition lerps from: every skybox blend at 0, the day
	/// texture with no emission, and the building and water colors that the afternoon lerps begin
	/// with.
	/// </summary>
	void Awake () {
		ToD0800_1600.SetFloat("_Blend", 0);
		ToD1600_2000.SetFloat("_Blend", 0);
		ToD2000_2400.SetFloat("_Blend", 0);
		ToD2400_0800.SetFloat("_Blend", 0);
		buildingM.SetTexture("_MainTex", dayTex);
		buildingM.SetTexture("_EmissionMap", null);
		buildingM.SetColor("_EmissionColor", Color.black);
		buildingM.SetColor("_Color", new Color32(182,182,182,255));
		waterScr.waterM.SetColor("_MainCol",new Color32(7,11,24,255));
		waterScr.waterM.SetColor("_FresnelColor",new Color32(53,53,53,255));
	}
	void Update () {
		if(afternoon)
		{
			dlightRotation = 75f;
			if( t < 1 )
			{
				// t grows by deltaTime / duration, so with duration 2 it reaches 1 after about 2
				// s. The phase flag is cleared 2.2 s after it is raised, so a duration above 2.2
				// stops the blend part way.
				t += Time.deltaTime / duration;
				ToD0800_1600.SetFloat("_Blend",  t);
				// The sun turns at most dlightRotation degrees per second toward a fixed
				// orientation; at 75 and 0.02 s per frame, that is 1.5 degrees.
				float step = dlightRotation *  Time.deltaTime;
				Quaternion targetRotation = Quaternion.Euler(new Vector3(29.487f, 176.42f, -15.461f));
				dlight.rotation = Quaternion.RotateTowards(dlight.rotation, targetRotation, step);
				// Each lerp starts from the color the previous phase ended on, so the values chain
				// only when the phases run in order.
				buildingM.SetColor("_Color", Color.Lerp(new Color32(182,182,182,255), new Color32(137,137,137,255), t));
				//Main menu buttons
				morningIcon.color = Color32.Lerp(new Color32(255,255,255,255), new Color32(255,255,255,0), t);
				afternoonIcon.color = Color32.Lerp(new Color32(255,255,255,0), new Color32(255,255,255,255), t);
				waterScr.waterM.SetColor("_MainCol",Color.Lerp(new Color32(7,11,24,255), new Color32(8,7,7,255), t));
				waterScr.waterM.SetColor("_FresnelColor",Color.Lerp(new Color32(53,53,53,255), new Color32(71,71,71,255), t));
				
			}
		}
		if(dusk)
		{
			dlightRotation = 100;
			if( t < 1 )
			{
				t += Time.deltaTime / duration;
				ToD1600_2000.SetFloat("_Blend",  t);

				float step = dlightRotation *  Time.deltaTime;
				Quaternion targetRotation = Quaternion.Euler(new Vector3(4.965f, 87.162f, 1.925f));
				dlight.rotation = Quaternion.RotateTowards(dlight.rotation, targetRotation, step);
				RenderSettings.ambientLight= Color.Lerp(Color.white, new Color(0.58f, 0.49f, 0.26f), t);
				RenderSettings.fogColor = Color32.Lerp(new Color32(204,204,204,255), new Color32(58,43,15,255), t);
				DL.color = Color32.Lerp(new Color32(255,255,255,255), new Color32(176,147,0,255), t);
				// Emission starts rising here, over the night texture that became the emission map
				// when this phase began.
				buildingM.SetColor("_EmissionColor", Color.Lerp(Color.black, new Color(0.35f, 0.35f, 0.35f), t));
				buildingM.SetColor("_Color", Color.Lerp(new Color32(137,137,137,255),  new Color32(79,79,79,255), t));
				afternoonIcon.color = Color32.Lerp(new Color32(255,255,255,255), new Color32(255,255,255,0), t);
				duskIcon.color = Color32.Lerp(new Color32(255,255,255,0), new Color32(255,255,255,255), t);
				waterScr.waterM.SetColor("_MainCol",Color.Lerp(new Color32(8,7,7,255), new Color32(6,3,0,255), t));
			}
		}
		if(night)
		{
			dlightRotation = 115;
			if( t < 1 )
			{
				t += Time.deltaTime / duration;
				ToD2000_2400.SetFloat("_Blend",  t);
				float step = dlightRotation *  Time.deltaTime;
				// A yaw above 360 is valid for Quaternion.Euler and gives the same orientation as
				// 182.362.
				Quaternion targetRotation = Quaternion.Euler(new Vector3(10.118f, 542.362f, 1.565f));
				dlight.rotation = Quaternion.RotateTowards(dlight.rotation, targetRotation, step);
				RenderSettings.ambientLight= Color.Lerp(new Color(0.58f, 0.49f, 0.26f), new Color(0.25f, 0.25f, 0.25f), t);
				RenderSettings.fogColor = Color32.Lerp(new Color32(58,43,15,255), new Color32(25,25,25,255), t);
				DL.color = Color32.Lerp(new Color32(176,147,0,255), new Color32(255,255,255,255), t);
				buildingM.SetColor("_EmissionColor", Color.Lerp(new Color(0.35f, 0.35f, 0.35f), new Color(0.75f, 0.75f, 0.75f), t));
				buildingM.SetColor("_Color", Color.Lerp(new Color32(79,79,79,255), new Color32(101,90,0,255), t));
				duskIcon.color = Color32.Lerp(new Color32(255,255,255,255), new Color32(255,255,255,0), t);
				nightIcon.color = Color32.Lerp(new Color32(255,255,255,0), new Color32(255,255,255,255), t);
				waterScr.waterM.SetColor("_MainCol",Color.Lerp(new Color32(6,3,0,255), new Color32(2,2,2,255), t));
				waterScr.waterM.SetColor("_FresnelColor",Color.Lerp(new Color32(71,71,71,255), new Color32(30,28,28,255), t));
			}
		}
		if(morning)
		{
			dlightRotation = 115;
			if( t < 1 )
			{
				t += Time.deltaTime / duration;
				ToD2400_0800.SetFloat("_Blend",  t);
				float step = dlightRotation *  Time.deltaTime;
				Quaternion targetRotation = Quaternion.Euler(new Vector3(13.53f, 269.257f, 1.251f));
				dlight.rotation = Quaternion.RotateTowards(dlight.rotation, targetRotation, step);
				
				RenderSettings.ambientLight= Color.Lerp(new Color(0.25f, 0.25f, 0.25f), new Color(0.8f, 0.85f, 0.65f), t);
				RenderSettings.fogColor = Color32.Lerp(new Color32(25,25,25,255), new Color32(221,234,255,255), t);
				// Emission fades back to black as morning returns. The emission map itself is
				// swapped to the day texture only after the transition ends.
				buildingM.SetColor("_EmissionColor", Color.Lerp(new Color(0.75f, 0.75f, 0.75f), Color.black, t));
				nightIcon.color = Color32.Lerp(new Color32(255,255,255,255), new Color32(255,255,255,0), t);
				morningIcon.color = Color32.Lerp(new Color32(255,255,255,0), new Color32(255,255,255,255), t);
				buildingM.SetColor("_Color", Color.Lerp(new Color32(101,90,0,255), new Color32(182,182,182,255), t));
				waterScr.waterM.SetColor("_MainCol",Color.Lerp(new Color32(2,2,2,255), new Color32(7,11,24,255), t));
				waterScr.waterM.SetColor("_FresnelColor",Color.Lerp(new Color32(30,28,28,255), new Color32(53,53,53,255), t));
			}
		}
    }
	void OnMouseDown () {
    	// The tag says which phase is showing; the click requests the one after it.
    	if(this.gameObject.tag == "ToD_0800")
    	{
    		StartCoroutine("ToD_1600");
    	}

    	if(this.gameObject.tag == "ToD_1600")
    	{
    		StartCoroutine("ToD_2000");
    	}

    	if(this.gameObject.tag == "ToD_2000")
    	{
    		StartCoroutine("ToD_2400");
    	}

    	if(this.gameObject.tag == "ToD_2400")
    	{
    		StartCoroutine("ToD_0800");
    	}
	}

	/// <summary>
	/// The changing guard is set on the click, so further clicks are ignored until the transition
	/// ends.
	/// </summary>
	IEnumerator ToD_0800 () {
		if(!changing)
		{
		changing = true;
		thisS.Play();
		// During this wait the tag is still the old one. A repeat click therefore starts this same
		// coroutine again, and the changing guard makes it return at once.
		yield return new WaitForSeconds(0.1f);
		morning = true;
		this.gameObject.tag = "ToD_0800";
		// The skybox becomes the blend material whose _Blend Update raises from 0 to 1.
		RenderSettings.skybox = ToD2400_0800;
		// This is the window Update has to run the blend. Afterwards the state is pinned, however
		// far t got.
		yield return new WaitForSeconds(2.2f);
		buildingM.SetTexture("_EmissionMap", dayTex);
		changing = false;
		morning = false;
		t = 0;
    	// Only the finished transition's material ends at 1. The others go back to 0, so each
    	// starts its next blend from its beginning.
    	ToD0800_1600.SetFloat("_Blend", 0);
		ToD1600_2000.SetFloat("_Blend", 0);
		ToD2000_2400.SetFloat("_Blend", 0);
		ToD2400_0800.SetFloat("_Blend", 1);
		// Reports the chosen phase to Unity Analytics by event name.
		Analytics.CustomEvent("Time set to morning");
		}
	}
	
	IEnumerator ToD_1600 () {
		if(!changing)
		{
		changing = true;
		thisS.Play();
		yield return new WaitForSeconds(0.1f);
		afternoon = true;
		this.gameObject.tag = "ToD_1600";
		RenderSettings.skybox = ToD0800_1600;
		yield return new WaitForSeconds(2.2f);

		changing = false;
		afternoon = false;
		t = 0;
    	ToD0800_1600.SetFloat("_Blend", 1);
		ToD1600_2000.SetFloat("_Blend", 0);
		ToD2000_2400.SetFloat("_Blend", 0);
		ToD2400_0800.SetFloat("_Blend", 0);
		Analytics.CustomEvent("Time set to afternoon");
		}
	}

	IEnumerator ToD_2000 () {
		if(!changing)
		{
		changing = true;
		thisS.Play();
		yield return new WaitForSeconds(0.1f);
		dusk = true;
		this.gameObject.tag = "ToD_2000";
		RenderSettings.skybox = ToD1600_2000;
		// The night texture becomes the emission map while the emission color is still black, so
		// it fades in as the lerp raises emission.
		buildingM.SetTexture("_EmissionMap", nightTex);
		yield return new WaitForSeconds(2.2f);

		changing = false;
		dusk = false;
		t = 0;
    	ToD0800_1600.SetFloat("_Blend", 0);
		ToD1600_2000.SetFloat("_Blend", 1);
		ToD2000_2400.SetFloat("_Blend", 0);
		ToD2400_0800.SetFloat("_Blend", 0);
		Analytics.CustomEvent("Time set to dusk");
		}
	}

	IEnumerator ToD_2400 () {
		if(!changing)
		{
		changing = true;
		thisS.Play();
		yield return new WaitForSeconds(0.1f);
		night = true;
		this.gameObject.tag = "ToD_2400";
		RenderSettings.skybox = ToD2000_2400;

		yield return new WaitForSeconds(2.2f);
		night = false;
		t = 0;
		changing = false;
    	ToD0800_1600.SetFloat("_Blend", 0);
		ToD1600_2000.SetFloat("_Blend", 0);
		ToD2000_2400.SetFloat("_Blend", 1);
		ToD2400_0800.SetFloat("_Blend", 0);
		Analytics.CustomEvent("Time set to night");
		}
	}

}
