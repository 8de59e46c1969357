/*
 * Quits the application when an object tagged quitApp is clicked.
 */
using UnityEngine;

public class quitApp : MonoBehaviour 
{
    void OnMouseDown()
    {
        if (gameObject.tag == "quitApp")
        {
            Application.Quit();//shuts down app
        }
    }
}
