using System.Reflection;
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
		o.AddComponent<SphereCollider>();
		return o;
	}

	protected static T Add<T>(string tag = "Untagged", string name = "obj") where T : Component, new()
	{
		return Obj(tag, name).AddComponent<T>();
	}

	// Wires every unset public field of an engine type (objects, transforms, text, sounds,
	// renderers, colliders, cameras, materials, textures, clips) with a new one named after the field; fields
	// of the game's own scripts are left to the test.
	protected static T Wire<T>(T script) where T : Component
	{
		foreach (FieldInfo f in script.GetType().GetFields())
		{
			if (f.GetValue(script) != null || f.FieldType.Assembly != typeof(GameObject).Assembly) continue;
			if (f.FieldType == typeof(GameObject)) f.SetValue(script, new GameObject(f.Name));
			else if (f.FieldType == typeof(Transform)) f.SetValue(script, new GameObject(f.Name).transform);
			else if (typeof(Component).IsAssignableFrom(f.FieldType))
				f.SetValue(script, typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(f.FieldType).Invoke(new GameObject(f.Name), null));
			else if (f.FieldType == typeof(Texture2D)) f.SetValue(script, new Texture2D(1, 1));
			else if (f.FieldType == typeof(Material) || f.FieldType == typeof(AudioClip) || typeof(Texture).IsAssignableFrom(f.FieldType)) f.SetValue(script, System.Activator.CreateInstance(f.FieldType));
		}
		return script;
	}

	// Points a script's unset fields at what another holds under the same names, as a scene wires
	// its buttons to the same HUD.
	protected static T Share<T>(Component from, T to) where T : Component
	{
		foreach (FieldInfo f in to.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			FieldInfo g = from.GetType().GetField(f.Name);
			if (g != null && g.FieldType == f.FieldType && f.GetValue(to) == null) f.SetValue(to, g.GetValue(from));
		}
		return to;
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
