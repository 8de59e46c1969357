using UnityEngine;
using System.Collections;

//this script controls which button is pressed on the bottom speed menu and the matching unit flag is set so the others are not active
//order of cycle is MPH-->KPH-->FPS-->MPS

public class speedUnits : MonoBehaviour
{
    //objects
    public planeInfo infoScr;
    public AudioSource thisS;

    //cycle to the next unit
    void OnMouseDown()
    {
        // These checks are not else-if, but the tag only changes after the wait, so one click
        // starts only one coroutine.
        if (gameObject.tag == "speed_mph")
        {
            StartCoroutine("kph");
        }

        if (gameObject.tag == "speed_kph")
        {
            StartCoroutine("fps");
        }

        if (gameObject.tag == "speed_fps")
        {
            StartCoroutine("mps");
        }

        if (gameObject.tag == "speed_mps")
        {
            StartCoroutine("mph");
        }
    }

    
    /// <summary>
    /// The tag and unit flags change only after the 0.1 s sound delay; a click during that delay
    /// starts the same step again.
    /// </summary>
    IEnumerator mph()
    {
        thisS.Play();//play sfx
        
        yield return new WaitForSeconds(.1f);

        //set tag to mph
        gameObject.tag = "speed_mph";

        //enable MPH, disable others
        infoScr.speed_mph = true;
        // Exactly one unit flag is left true after each step.
        infoScr.speed_kph = false;
        infoScr.speed_fps = false;
        infoScr.speed_mps = false;
    }

    IEnumerator kph()
    {
        thisS.Play();//play sfx
        
        yield return new WaitForSeconds(.1f);

        gameObject.tag = "speed_kph";
        infoScr.speed_kph = true;
        infoScr.speed_mph = false;
        infoScr.speed_fps = false;
        infoScr.speed_mps = false;
    }

    IEnumerator fps()
    {
        thisS.Play();//play sfx
        
        yield return new WaitForSeconds(.1f);
        
        gameObject.tag = "speed_fps";
        infoScr.speed_fps = true;
        infoScr.speed_kph = false;
        infoScr.speed_mph = false;
        infoScr.speed_mps = false;
    }

    IEnumerator mps()
    {
        thisS.Play();//play sfx

        yield return new WaitForSeconds(.1f);

        gameObject.tag = "speed_mps";
        infoScr.speed_mps = true;
        infoScr.speed_kph = false;
        infoScr.speed_mph = false;
        infoScr.speed_fps = false;
    }
}
