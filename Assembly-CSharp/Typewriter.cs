using UnityEngine;

/// <summary>
/// Types initialText letter by letter into the TextMesh on this object, then leaves the text alone
/// until initialText changes, and starts again.
/// </summary>
public class Typewriter : MonoBehaviour {

	public string initialText = "";
	public float letterDelay = 0.05f;

	private string typing;
	private float t;
	private bool typed;

	void Update () {
		if (typing != initialText) {
			typing = initialText;
			t = 0;
			typed = false;
		} else if (typed) {
			return;
		}
		t += Time.deltaTime;
		int letters = Mathf.Clamp((int)(t / letterDelay), 0, typing.Length);
		GetComponent<TextMesh>().text = typing.Substring(0, letters);
		typed = letters == typing.Length;
	}
}
