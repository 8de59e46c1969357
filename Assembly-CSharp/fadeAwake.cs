/*
 * On Awake, sets the fade material's colour to black with zero alpha, making it fully transparent.
 */
using UnityEngine;

public class fadeAwake : MonoBehaviour {
	
	public Material fadeM;
	
	void Awake () {
		fadeM.SetColor ("_Color", new Color32 (0, 0, 0, 0));
	}

}
