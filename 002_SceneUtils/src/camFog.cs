using UnityEngine;

[AddComponentMenu("Rendering/Fog Layer")]

public class camFog : MonoBehaviour {

	public bool revertFogState;

	/// <summary>
	/// Fog is turned off while this camera renders and restored afterwards, but only while the
	/// component is enabled.
	/// </summary>
	void OnPreRender () {
		RenderSettings.fog = !enabled;
	}

	void OnPostRender () {
		RenderSettings.fog = enabled;
	}


}
