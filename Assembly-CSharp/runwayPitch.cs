/*
 * While t is below 1, advances t by deltaTime/duration each frame and eases pitch from nextF1 to
 * nextF2, or toward 1 once next is true.
 */
using UnityEngine;

public class runwayPitch : MonoBehaviour
{
    public AudioSource thisS;

    public float t;
    public float duration;

    public float nextF1;
    public float nextF2;

    public bool next;


    // Update is called once per frame
    void Update()
    {
        if (next == false)
        {
            if (t < 1)
            {
                t += Time.deltaTime / duration;

                thisS.pitch = Mathf.Lerp(nextF1, nextF2, t);
            }
        }

        if (next == true)
        {
            if (t < 1)
            {
                t += Time.deltaTime / duration;

                // Starts from the current pitch, so each frame closes part of the remaining gap to
                // 1.
                thisS.pitch = Mathf.Lerp(thisS.pitch, 1, t);
            }
        }


    }
}
