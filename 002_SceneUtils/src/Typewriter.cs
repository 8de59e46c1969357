using UnityEngine;

/// <summary>
/// Types initialText letter by letter into the TextMesh on this object, and starts again whenever
/// initialText changes.
/// </summary>
public class Typewriter : MonoBehaviour {

	public string initialText = "";
	public float letterDelay = 0.05f;

	private string typing;
	private float t;

	void Update () {
		TextMesh textMesh = GetComponent<TextMesh>();
		if (typing != initialText) {
			typing = initialText;
			t = 0;
		}
		t += Time.deltaTime;
		int letters = Mathf.Clamp((int)(t / letterDelay), 0, typing.Length);
		textMesh.text = typing.Substring(0, letters);
	}
}
