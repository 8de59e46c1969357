using UnityEngine;
using UnityEngine.Analytics;
using System.Collections;

/// <summary>
/// Toggles road and rail highlighting by click, fading emission colours and icons over time t, and
/// sends an analytics event when turned on.
/// </summary>
public class roadMap : MonoBehaviour
{

    //objects

    public AudioSource thisS;

    public AudioClip effect1C;
    public AudioClip effect2C;

    public Material roadM;       // Reference to the material
    public Material railM;       // Reference to the material

    public GameObject roadOnObj;
    public GameObject roadOffObj;

    public SpriteRenderer roadOnIcon;
    public SpriteRenderer roadOffIcon;

    public bool yellowColorChange; //when it is being pressed, begin shifting animation
    public bool blackColorChange; //when it is being pressed, begin shifting animation

    public bool shifting; //when it is being pressed, begin shifting animation  

    public Color lerpedColor;
    public float duration;
    public float t;


    /// <summary>
    /// Materials are shared assets, so changes persist across objects and in the editor; this
    /// resets both to dark.
    /// </summary>
    void Awake()
    {
        //when activated, set road color to black
        roadM.SetColor("_EmissionColor", Color.black);
        railM.SetColor("_EmissionColor", Color.black);

    }

    void Update()
    {
        if (yellowColorChange == true)
        {
            //road
            roadM.SetColor("_EmissionColor", Color.Lerp(Color.black, Color.yellow, t));
            railM.SetColor("_EmissionColor", Color.Lerp(Color.black, Color.red, t));

            // Icons stop changing once t reaches 1; emission keeps being set at the final t.
            if (t < 1)
            {
                //icons
                roadOffIcon.color = Color32.Lerp(new Color32(255, 255, 255, 255), new Color32(255, 255, 255, 0), t);
                roadOnIcon.color = Color32.Lerp(new Color32(255, 248, 0, 0), new Color32(255, 248, 0, 255), t);
                // With duration 2, t reaches 1 after about 2 s; the coroutine ends the fade after
                // 2.2 s.
                t += Time.deltaTime / duration;
            }
        }

        if (blackColorChange == true)
        {
            //road
            roadM.SetColor("_EmissionColor", Color.Lerp(Color.yellow, Color.black, t));
            railM.SetColor("_EmissionColor", Color.Lerp(Color.red, Color.black, t));
            if (t < 1)
            {
                //icons
                roadOffIcon.color = Color32.Lerp(new Color32(255, 255, 255, 0), new Color32(255, 255, 255, 255), t);
                roadOnIcon.color = Color32.Lerp(new Color32(255, 248, 0, 255), new Color32(255, 248, 0, 0), t);

                t += Time.deltaTime / duration;
            }
        }
    }


    void OnMouseDown()
    {
        // The tag is read on click, but only changes after the 0.1 s wait in the coroutine.
        if (gameObject.tag == "roadOff")
        {
            StartCoroutine("roadOn");
        }

        if (gameObject.tag == "roadOn")
        {
            StartCoroutine("roadOff");
        }       
    }

    IEnumerator roadOn()
    {
        // The shifting flag is set before the first wait, so clicks within those 0.1 s don't
        // start a second run.
        if (shifting == false)
        {
            shifting = true;

            thisS.clip = effect1C;
            thisS.Play();//play roadOn sfx

            yield return new WaitForSeconds(.1f);

            yellowColorChange = true;
            gameObject.tag = "roadOn";


            yield return new WaitForSeconds(2.2f);


            yellowColorChange = false;

            // t is reset only here, so the next fade starts from 0.
            t = 0;

            shifting = false;

            // The event is sent only after the fade completes, and only for turning the map on.
            Analytics.CustomEvent("Road Map Turned On");
        }
    }

    IEnumerator roadOff()
    {
        if (shifting == false)
        {
            shifting = true;

            thisS.clip = effect2C;
            thisS.Play();//play roadOff sfx

            yield return new WaitForSeconds(.1f);

            blackColorChange = true;
            gameObject.tag = "roadOff";

            yield return new WaitForSeconds(2.2f);


            blackColorChange = false;

            t = 0;

            shifting = false;
        }
    }
}
