// The host's side of the engine stand-in: the player loop, and what a player and a device supply
// (taps, drags, keys, touches, tilt, the on-screen keyboard, screen size, device model, contacts),
// with the records of what the scripts asked for (scenes, quitting, events, ads, log).
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		public static string[] scenes = { "startup", "airport", "Chicago" };
		public static readonly List<string> levelsAsked = new List<string>();
		public static readonly List<string> events = new List<string>();
		public static readonly List<string> log = new List<string>();
		public static bool quitAsked;
		public static bool adReady = true;
		public static Advertisements.ShowResult adResult = Advertisements.ShowResult.Finished;
		public static int adsShown;
		public static TouchScreenKeyboard keyboard;

		// What the scripts stored in PlayerPrefs.
		public static IReadOnlyDictionary<string, object> prefs { get { return PlayerPrefs.store; } }

		// One frame: Awake and OnEnable of new objects, Start, Update, coroutines, the cameras'
		// render messages, then the destroys asked for during the frame.
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.now += deltaTime;
			World.WakeNew();
			foreach (MonoBehaviour b in World.Running())
				if (!b.started && !b.destroyed) { b.started = true; World.Send(b, "Start"); }
			foreach (MonoBehaviour b in World.Running())
				if (b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) World.Send(b, "Update");
			World.RunCoroutines();
			foreach (GameObject o in World.objects.ToArray())
			{
				Camera c = o.GetComponent<Camera>();
				if (c == null || !c.enabled || !o.activeInHierarchy) continue;
				foreach (string message in new[] { "OnPreCull", "OnPreRender", "OnPostRender" })
					foreach (MonoBehaviour b in o.GetComponents<MonoBehaviour>()) if (b.enabled && b.started) World.Send(b, message);
			}
			World.DestroyPending();
			Input.keysDown.Clear();
			Input.mouseDown = false;
		}

		// Frames of 1/60 s until the given simulated time has passed.
		public static void Run(float seconds)
		{
			double end = Time.now + seconds - 1e-6;
			while (Time.now < end) Frame(1f / 60);
		}

		static void Mouse(GameObject target, string message)
		{
			World.WakeNew();
			if (target == null || !target.activeInHierarchy) return;
			if (!System.Array.Exists(target.GetComponents<Collider>(), c => c.enabled)) return;
			foreach (MonoBehaviour b in target.GetComponents<MonoBehaviour>()) if (b.enabled) World.Send(b, message);
		}

		// A tap on an object's collider: OnMouseDown, only while it is active and its collider enabled.
		public static void Tap(GameObject target) { Mouse(target, "OnMouseDown"); }
		public static void Drag(GameObject target) { Mouse(target, "OnMouseDrag"); }
		public static void Release(GameObject target) { Mouse(target, "OnMouseUp"); }

		// A key down for the next frame.
		public static void Key(KeyCode key) { Input.keysDown.Add(key); }

		// A mouse press at a screen position for the next frame.
		public static void Click(Vector3 screenPosition)
		{
			Input.mousePosition = screenPosition;
			Input.mouseDown = true;
		}

		public static void Touches(params Touch[] touches) { Input.touches = touches; }

		public static Touch Finger(TouchPhase phase, Vector2 position, Vector2 deltaPosition)
		{
			return new Touch { phase = phase, position = position, deltaPosition = deltaPosition };
		}

		// Takes an object out of the scene, as the asset (prefab) that Instantiate copies.
		public static void Prefab(GameObject asset)
		{
			World.objects.Remove(asset);
			foreach (Transform child in asset.transform) Prefab(child.gameObject);
		}

		// A contact with another collider: OnTriggerEnter on the object's scripts.
		public static void Contact(GameObject target, Collider other)
		{
			foreach (MonoBehaviour b in target.GetComponents<MonoBehaviour>()) if (b.enabled) World.Send(b, "OnTriggerEnter", other);
		}

		// Clears the whole world: objects, prefs, time, input, settings and records.
		public static void Clear()
		{
			World.Clear();
			PlayerPrefs.DeleteAll();
			Time.now = 0;
			Time.deltaTime = 0;
			Input.keysDown.Clear();
			Input.mouseDown = false;
			Input.mousePosition = Vector3.zero;
			Input.touches = new Touch[0];
			Input.acceleration = Vector3.zero;
			Screen.width = 1920;
			Screen.height = 1080;
			SystemInfo.deviceModel = "";
			RenderSettings.fog = false;
			RenderSettings.fogColor = Color.white;
			RenderSettings.ambientLight = Color.white;
			RenderSettings.skybox = null;
			QualitySettings.masterTextureLimit = 0;
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
			Random.rng = new System.Random(1);
			levelsAsked.Clear();
			events.Clear();
			log.Clear();
			quitAsked = false;
			adReady = true;
			adResult = Advertisements.ShowResult.Finished;
			adsShown = 0;
			keyboard = null;
			Wrld.Api.Instance = null;
		}
	}
}
