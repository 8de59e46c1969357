/*
 * Quits the application when the exitButton is tapped. Quit has no effect inside the Unity Editor.
 */
using UnityEngine;

public class exitGame : MonoBehaviour {
	
	void OnMouseDown()
	{
		if (gameObject.tag == "exitButton") {
			Application.Quit ();
		}
	}
}
