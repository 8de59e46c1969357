using UnityEngine;
using System.Collections;

public class singleGameObjectActive : MonoBehaviour 
{
    public float waitTime;//how many seconds the app waits to change the game object

    public GameObject GO;

    void Start () 
        {
            StartCoroutine("delayer");
        }

    /// <summary>
    /// GO is only activated, never deactivated; waitTime 0 waits until the next frame.
    /// </summary>
    IEnumerator delayer()
        {
            yield return new WaitForSeconds(waitTime);

            GO.SetActive(true);
        }

}
