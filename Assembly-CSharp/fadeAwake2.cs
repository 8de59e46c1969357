/*
 * Fades the material from opaque black to transparent. Awake makes it opaque, the coroutine waits
 * 4 seconds, and then Update raises t by deltaTime/4 each frame, so t reaches 1 about 4 seconds
 * later. Updates stop once t is at least 1.
 */
using UnityEngine;
using System.Collections;

public class fadeAwake2 : MonoBehaviour {
	
	
	public Material fadeM;
	
	public float t;
	public bool fade;
	
	void Awake () {
		
		fadeM.SetColor ("_Color", new Color32 (0, 0, 0, 255));  
		StartCoroutine ("changer");
	}

	void Update(){
		
			if(fade ==true && t<1){
			t+=Time.deltaTime/4;
			fadeM.SetColor("_Color", Color.Lerp(new Color32(0,0,0,255), new Color32(0,0,0,0), t));
			}
		}
			
			
	IEnumerator changer()
	{
		yield return new WaitForSeconds (4);
			fade=true;
	}

}
