/*
 * Scrolls the water maps on each listed renderer's shared material every frame. When refraction is
 * on, it also renders a hidden camera at this object's pose before culling and copies the shrunk
 * screen area into a texture used as the refraction map; otherwise it uses the fallback. Start
 * must run first, as it makes that texture and camera.
 */
using System;
using UnityEngine;

[Serializable]
public class RiverRefraction : MonoBehaviour
{
	
	public Texture2D tex;
	public Texture2D fallback;
	private Vector2 offset;
	[Range(1,8)]public int quality=1;
	public float flowspeed;
	public Renderer[] renderers;
	public bool refraction;
	private GameObject WaterCam;
	public int FarClipPlane;


	public virtual void Start() {
		tex = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
		offset = Vector2.zero;
		// The refraction camera renders only when OnPreCull calls Render, so it stays disabled.
		WaterCam = new GameObject("WaterCam");
		WaterCam.AddComponent<Camera>().enabled = false;
		WaterCam.GetComponent<Camera>().farClipPlane = FarClipPlane;
	}

	public virtual void Update() {
		// Not scaled by frame time: flowspeed 5 adds 0.05 per frame.
		offset.x += flowspeed / 100;
		offset.y -= flowspeed / 100;
		for (var a = 0; a < renderers.Length; a++)
		{
			if (renderers[a] != null)
			{
				this.enabled = true;
				renderers[a].sharedMaterial.SetTextureOffset("_Normals", -offset);
				renderers[a].sharedMaterial.SetTextureOffset("_ReflectTex", offset);
				renderers[a].sharedMaterial.SetTextureOffset("_WaveMap", offset);
				if (refraction) renderers[a].sharedMaterial.SetTexture("_RefractTex", tex);
				else renderers[a].sharedMaterial.SetTexture("_RefractTex",fallback);
			}
			// A later non-null entry re-enables the component, so the last entry decides.
			if (renderers[a] == null) this.enabled = false;
		}
	}

	public virtual void OnPreCull() {
		if (refraction)
		{
			WaterCam.transform.position = this.transform.position;
			WaterCam.transform.rotation = this.transform.rotation;
			// With quality 2 on a 1920x1080 screen, only the lower-left 960x540 is rendered and
			// then read back.
			WaterCam.GetComponent<Camera>().rect = new Rect(0, 0, 1f / quality, 1f / quality);
			WaterCam.GetComponent<Camera>().Render();
			tex.Resize(Screen.width / quality, Screen.height / quality, TextureFormat.ARGB32, false);
			tex.ReadPixels(new Rect(0, 0, Screen.width / quality, Screen.height / quality), 0, 0);
			tex.Apply();
			for (var a = 0; a < renderers.Length; a++) if (renderers[a] != null) renderers[a].sharedMaterial.SetTexture("_RefractTex", tex);
		}
	}

	public virtual void Main() {
	}
}
