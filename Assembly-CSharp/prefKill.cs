using UnityEngine;

/// <summary>
/// Wipes every saved PlayerPrefs key on start, so all collected landmarks reset.
/// </summary>
public class prefKill : MonoBehaviour
{

    // Use this for initialization
    void Start ()
    {
        PlayerPrefs.DeleteAll();
    }
}
