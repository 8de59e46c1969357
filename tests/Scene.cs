using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a cleared world and builds its scene as the engine would load it:
// objects made and wired first, Awake and Start on the first frame.
public abstract class Scene
{
	protected Scene() { Host.Clear(); }

	// An object with a collider, so that it can be tapped, tagged as given.
	protected static GameObject Obj(string tag = "Untagged", string name = "obj")
	{
		GameObject o = new GameObject(name) { tag = tag };
		o.AddComponent<BoxCollider>();
		return o;
	}

	protected static T Add<T>(string tag = "Untagged", string name = "obj") where T : Component, new()
	{
		return Obj(tag, name).AddComponent<T>();
	}

	protected static GameObject Off(string name = "off")
	{
		GameObject o = new GameObject(name);
		o.SetActive(false);
		return o;
	}

	protected static TextMesh Text(string text = "")
	{
		TextMesh t = new GameObject("text").AddComponent<TextMesh>();
		t.text = text;
		return t;
	}

	protected static AudioSource Sound() { return new GameObject("sound").AddComponent<AudioSource>(); }
}
