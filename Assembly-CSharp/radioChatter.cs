/*
 * Toggles radio chatter on click, using the object's tag as the on/off state. Turning on picks a
 * clip from the civilian or military set, chosen by which plane is active and by randomC, then
 * plays it with a button sound and shows the mic-on object. Turning off stops the chatter, shows
 * mic-off and rerolls randomC. Each coroutine changes the tag only after a 0.1 s wait.
 */
using UnityEngine;
using System.Collections;

public class radioChatter : MonoBehaviour
{
    //objects

    public AudioSource radioC;
    public AudioSource thisC;

    public AudioClip civilianChatter1;
    public AudioClip civilianChatter2;
    public AudioClip civilianChatter3;
    public AudioClip civilianChatter4;
    public AudioClip civilianChatter5;

    public AudioClip militaryChatter1;
    public AudioClip militaryChatter2;
    public AudioClip militaryChatter3;
    public AudioClip militaryChatter4;
    public AudioClip militaryChatter5;

    public AudioClip buttonOnC;
    public AudioClip buttonOffC;

    public GameObject micOn;
    public GameObject micOff;

    //randomInt
    public int randomC;

    //planes
    public GameObject smallPlane;
    public GameObject mediumPlane;
    public GameObject largePlane;
    public GameObject boeingPlane;
    public GameObject militaryTransportPlane;
    public GameObject stealthJetPlane;
    public GameObject stealthBomberPlane;
    public GameObject MQ9Drone;

    // Use this for initialization
    void Start()
    {
        // The int overload of Random.Range excludes its max, so randomC is 1 to 5, one value per
        // clip in each set.
        randomC = Random.Range(1, 6);
    }

    /// <summary>
    /// Each coroutine runs at once up to its first yield but changes the tag only after it, so one
    /// click matches just one of these checks.
    /// </summary>
    void OnMouseDown()
    {
        if (gameObject.tag == "radioOff")
        {
            StartCoroutine("radioChatOn");
        }

        if (gameObject.tag == "radioOn")
        {
            StartCoroutine("radioChatOff");
        }
    }

    IEnumerator radioChatOff()
    {
        //SFX and mic control
        thisC.clip = buttonOffC;
        thisC.Play();//play sfx

        radioC.Stop();
        micOn.SetActive(false);//turn off mic
        micOff.SetActive(true);//turn off mic

        // Rerolled on switch-off so the next switch-on may play a different clip.
        randomC = Random.Range(1, 6);

        yield return new WaitForSeconds(.1f);

        gameObject.tag = "radioOff";

    }

    IEnumerator radioChatOn()
    {

        // If no listed plane is active, radioC keeps whatever clip it already had. If planes from
        // both sets are active, the military block runs second and its clip wins.
        if (smallPlane.activeInHierarchy || mediumPlane.activeInHierarchy || largePlane.activeInHierarchy || boeingPlane.activeInHierarchy)
        {
            //civilianChatter Controls
            if (randomC == 1)
            {
                radioC.clip = civilianChatter1;
            }

            if (randomC == 2)
            {
                radioC.clip = civilianChatter2;
            }

            if (randomC == 3)
            {
                radioC.clip = civilianChatter3;
            }

            if (randomC == 4)
            {
                radioC.clip = civilianChatter4;
            }

            if (randomC == 5)
            {
                radioC.clip = civilianChatter5;
            }
        }

        if (MQ9Drone.activeInHierarchy || militaryTransportPlane.activeInHierarchy || stealthBomberPlane.activeInHierarchy || stealthJetPlane.activeInHierarchy)
        {
            //militaryChatter controls
            if (randomC == 1)
            {
                radioC.clip = militaryChatter1;
            }

            if (randomC == 2)
            {
                radioC.clip = militaryChatter2;
            }

            if (randomC == 3)
            {
                radioC.clip = militaryChatter3;
            }

            if (randomC == 4)
            {
                radioC.clip = militaryChatter4;
            }

            if (randomC == 5)
            {
                radioC.clip = militaryChatter5;
            }
        }
        
        radioC.Play();

        thisC.clip = buttonOnC;
        thisC.Play();//play sfx

        micOn.SetActive(true);//turn on mic
        micOff.SetActive(false);//turn off mic

        // Until this wait ends the tag still reads radioOff, so a click in that window starts
        // radioChatOn again.
        yield return new WaitForSeconds(.1f);

        gameObject.tag = "radioOn";

    }
}
