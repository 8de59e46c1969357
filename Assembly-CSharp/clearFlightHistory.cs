/*
 * On a click, when tagged clearHistory, plays a sound and clears the flight history stored in
 * PlayerPrefs. It writes a fixed latitude and longitude into the jump keys. It then deletes ten
 * numbered log book entries; each entry is a coordinate key plus separate lat and long keys.
 */
using UnityEngine;

public class clearFlightHistory : MonoBehaviour
{
    public AudioSource thisS;

    private void OnMouseDown()
    {
        if (this.gameObject.tag == "clearHistory")
        {
            thisS.Play();
            // The jump position is overwritten rather than deleted, so jumpLat and jumpLong still
            // exist afterwards, holding these values.
            PlayerPrefs.SetFloat("jumpLat", 41.8781f);
            PlayerPrefs.SetFloat("jumpLong", -87.6298f);
            // Only numbers 1 to 10 are removed, so any entry numbered higher would survive.
            // PlayerPrefs.DeleteKey does nothing for a key that is absent, so empty slots are
            // fine.
            PlayerPrefs.DeleteKey("logBookCoord1");
            PlayerPrefs.DeleteKey("logBookCoord2");
            PlayerPrefs.DeleteKey("logBookCoord3");
            PlayerPrefs.DeleteKey("logBookCoord4");
            PlayerPrefs.DeleteKey("logBookCoord5");
            PlayerPrefs.DeleteKey("logBookCoord6");
            PlayerPrefs.DeleteKey("logBookCoord7");
            PlayerPrefs.DeleteKey("logBookCoord8");
            PlayerPrefs.DeleteKey("logBookCoord9");
            PlayerPrefs.DeleteKey("logBookCoord10");
            PlayerPrefs.DeleteKey("logBookLat1");
            PlayerPrefs.DeleteKey("logBookLong1");
            PlayerPrefs.DeleteKey("logBookLat2");
            PlayerPrefs.DeleteKey("logBookLong2");
            PlayerPrefs.DeleteKey("logBookLat3");
            PlayerPrefs.DeleteKey("logBookLong3");
            PlayerPrefs.DeleteKey("logBookLat4");
            PlayerPrefs.DeleteKey("logBookLong4");
            PlayerPrefs.DeleteKey("logBookLat5");
            PlayerPrefs.DeleteKey("logBookLong5");
            PlayerPrefs.DeleteKey("logBookLat6");
            PlayerPrefs.DeleteKey("logBookLong6");
            PlayerPrefs.DeleteKey("logBookLat7");
            PlayerPrefs.DeleteKey("logBookLong7");
            PlayerPrefs.DeleteKey("logBookLat8");
            PlayerPrefs.DeleteKey("logBookLong8");
            PlayerPrefs.DeleteKey("logBookLat9");
            PlayerPrefs.DeleteKey("logBookLong9");
            PlayerPrefs.DeleteKey("logBookLat10");
            PlayerPrefs.DeleteKey("logBookLong10");
        }
    }
}
