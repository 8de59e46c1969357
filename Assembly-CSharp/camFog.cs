using UnityEngine;

[AddComponentMenu("Rendering/Fog Layer")]

public class camFog : MonoBehaviour {

	public bool revertFogState;

	/// <summary>
	/// Fog is turned off while this camera renders and restored to its earlier state afterwards.
	/// </summary>
	void OnPreRender () {
		revertFogState = RenderSettings.fog;
		RenderSettings.fog = !enabled;
	}

	void OnPostRender () {
		RenderSettings.fog = revertFogState;
	}


}
