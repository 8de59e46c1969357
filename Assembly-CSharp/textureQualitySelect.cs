/*
 * Lets tapped objects tagged textureQuality choose texture quality. The low, medium or high flag
 * on the tapped instance saves 1, 2 or 3 under texQuality, sets QualitySettings.masterTextureLimit
 * and colours the matching label among nug1 to nug3 green. Start only restores the label colours
 * from the saved choice and does not reapply the texture limit.
 */
using UnityEngine;

public class textureQualitySelect : MonoBehaviour
{
	public bool low, medium, high;
	public TextMesh nug1, nug2, nug3;
	public int texQual;

	void Start ()
	{
		texQual = PlayerPrefs.GetInt ("texQuality");
		if(texQual == 1)
		{
			nug1.color = Color.green;
			nug2.color = Color.white;
			nug3.color = Color.white;
		}
		if(texQual == 2)
		{
			nug1.color = Color.white;
			nug2.color = Color.green;
			nug3.color = Color.white;
		}
		if(texQual == 3)
		{
			nug1.color = Color.white;
			nug2.color = Color.white;
			nug3.color = Color.green;
		}
	}

	void OnMouseDown ()
	{
		if (this.gameObject.tag == "textureQuality" && low)
		{
			PlayerPrefs.SetInt ("texQuality", 1);
			// masterTextureLimit drops that many top mipmap levels, so 3 loads textures at one
			// eighth resolution, 1 at half and 0 at full.
			QualitySettings.masterTextureLimit = 3;
			nug1.color = Color.green;
			nug2.color = Color.white;
			nug3.color = Color.white;
		}
		if (this.gameObject.tag == "textureQuality" && medium)
		{
			PlayerPrefs.SetInt ("texQuality", 2);
			QualitySettings.masterTextureLimit = 1;
			nug1.color = Color.white;
			nug2.color = Color.green;
			nug3.color = Color.white;
		}
		if (this.gameObject.tag == "textureQuality" && high)
		{
			PlayerPrefs.SetInt ("texQuality", 3);
			QualitySettings.masterTextureLimit = 0;
			nug1.color = Color.white;
			nug2.color = Color.white;
			nug3.color = Color.green;
		}
	}
}
