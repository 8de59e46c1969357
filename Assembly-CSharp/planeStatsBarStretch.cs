using UnityEngine;

/// <summary>
/// Grows the bar from zero to barSize along x over duration seconds while its colour blends from c1
/// to c2.
/// </summary>
public class planeStatsBarStretch : MonoBehaviour
{
	public float barSize;
	public float t;
	public float duration;

	public Renderer bar;
	public Color c1;
	public Color c2;

	void Start ()
	{
		
	}

	void Update () 
	{
		if (t < 1.0f) 
		{
			// t may pass 1 on the last frame; Lerp clamps it, so the bar finishes at exactly
			// barSize and c2.
			t += Time.deltaTime / duration;

			Vector3 a = new Vector3 (0f, 5f, 5f);
			Vector3 b = new Vector3 (barSize, 5f, 5f);
			gameObject.transform.localScale = Vector3.Lerp (a , b , t);

			bar.material.color = Color.Lerp (c1, c2, t);
		}
	}
} 
