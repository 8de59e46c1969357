// Stand-in for the Unity engine's cameras, renderers, materials, textures, text, audio and lights.
// Nothing is drawn: what the scripts set is kept so that it can be read back.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public float fieldOfView = 60;
		public float orthographicSize = 5;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000;
		public RenderTexture targetTexture;
		public int renders;

		public static Camera main
		{
			get
			{
				foreach (GameObject o in World.objects)
				{
					Camera c = o.GetComponent<Camera>();
					if (c != null && c.enabled && o.tag == "MainCamera" && o.activeInHierarchy) return c;
				}
				return null;
			}
		}

		public int pixelWidth { get { return (int)(Screen.width * rect.width); } }
		public int pixelHeight { get { return (int)(Screen.height * rect.height); } }

		/// <summary>
		/// Only counts calls and draws nothing into targetTexture, unlike Unity's Render.
		/// </summary>
		public void Render() { renders++; }

		/// <summary>
		/// Always projects as a perspective camera through fieldOfView; orthographicSize plays no
		/// part, unlike Unity, where orthographic cameras use it.
		/// </summary>
		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			float aspect = (float)pixelWidth / pixelHeight;
			float h = (float)System.Math.Tan(fieldOfView * System.Math.PI / 360) * position.z;
			Vector3 local = new Vector3((position.x * 2 - 1) * h * aspect, (position.y * 2 - 1) * h, position.z);
			return transform.position + transform.rotation * local;
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return ViewportToWorldPoint(new Vector3((position.x - rect.x * Screen.width) / pixelWidth, (position.y - rect.y * Screen.height) / pixelHeight, position.z));
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 near = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			Vector3 far = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane + 1));
			return new Ray(near, far - near);
		}
	}

	public class Renderer : Behaviour
	{
		public Material sharedMaterial;
		/// <summary>
		/// Returns and replaces the shared material itself, unlike Unity, where reading material
		/// gives the renderer its own copy.
		/// </summary>
		public Material material { get { return sharedMaterial; } set { sharedMaterial = value; } }
	}

	public class MeshRenderer : Renderer { }

	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
	}

	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public Material() { }
		public Material(string name) { this.name = name; }

		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

		public void SetColor(string name, Color value) { colors[name] = value; }
		public Color GetColor(string name) { Color c; return colors.TryGetValue(name, out c) ? c : Color.white; }
		public void SetTexture(string name, Texture value) { textures[name] = value; }
		public Texture GetTexture(string name) { Texture t; return textures.TryGetValue(name, out t) ? t : null; }
		public void SetFloat(string name, float value) { floats[name] = value; }
		public float GetFloat(string name) { float f; return floats.TryGetValue(name, out f) ? f : 0; }
		public void SetTextureOffset(string name, Vector2 value) { offsets[name] = value; }
		public Vector2 GetTextureOffset(string name) { Vector2 v; return offsets.TryGetValue(name, out v) ? v : new Vector2(0, 0); }
	}

	public enum TextureFormat { RGB24, ARGB32 }

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }

		public bool Resize(int width, int height, TextureFormat format, bool hasMipMap)
		{
			this.width = width;
			this.height = height;
			return true;
		}

		/// <summary>
		/// Copies nothing into the texture, unlike Unity, which reads from the active render
		/// target; Apply is empty too.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void Apply() { }
	}

	public class RenderTexture : Texture { }

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1;
		public bool isPlaying;
		public int plays;

		public void Play() { isPlaying = true; plays++; }
		public void Stop() { isPlaying = false; }
	}

	public class Light : Behaviour
	{
		public Color color = Color.white;
	}

	public class Animation : Behaviour { }

	public static class RenderSettings
	{
		public static bool fog;
		public static Color fogColor;
		public static Color ambientLight;
		public static Material skybox;
	}

	public static class QualitySettings
	{
		public static int masterTextureLimit;
	}
}
