// Stand-in for the Unity engine's services that the scripts read: PlayerPrefs, Application, Input,
// the on-screen keyboard, Screen, SystemInfo, Time and Debug; what a device would supply is set by Host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in this in-memory dictionary, unlike Unity, which saves them to the
		/// device's storage.
		/// </summary>
		internal static readonly Dictionary<string, object> store = new Dictionary<string, object>();

		static T Get<T>(string key, T defaultValue) { object v; return store.TryGetValue(key, out v) && v is T ? (T)v : defaultValue; }
		public static int GetInt(string key) { return Get(key, 0); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
		public static string GetString(string key) { return Get(key, ""); }
		public static void SetInt(string key, int value) { store[key] = value; }
		public static void SetFloat(string key, float value) { store[key] = value; }
		public static void SetString(string key, string value) { store[key] = value; }
		public static bool HasKey(string key) { return store.ContainsKey(key); }
		public static void DeleteKey(string key) { store.Remove(key); }
		public static void DeleteAll() { store.Clear(); }
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName = "";

		// Scenes are not written: the scene asked for is recorded.
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			loadedLevel = Array.IndexOf(Host.scenes, name);
			Host.levelsAsked.Add(name);
		}

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			loadedLevelName = index >= 0 && index < Host.scenes.Length ? Host.scenes[index] : "";
			Host.levelsAsked.Add(loadedLevelName);
		}

		public static void Quit() { Host.quitAsked = true; }
	}

	public enum KeyCode { None, Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		internal static readonly List<KeyCode> keysDown = new List<KeyCode>();
		internal static bool mouseDown;
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;

		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		/// <summary>
		/// Only button 0 can ever read as down here, unlike Unity, which reports the other mouse
		/// buttons too.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public enum TouchScreenKeyboardType { Default, ASCIICapable, NumbersAndPunctuation }

	// The on-screen keyboard: the host types into the one that was opened last and sets done or wasCanceled.
	public class TouchScreenKeyboard
	{
		public string text = "";
		public bool done;
		public bool wasCanceled;

		/// <summary>
		/// keyboardType is ignored.
		/// </summary>
		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType)
		{
			Host.keyboard = new TouchScreenKeyboard { text = text };
			return Host.keyboard;
		}
	}

	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
	}

	public static class SystemInfo
	{
		public static string deviceModel = "";
	}

	public static class Time
	{
		internal static double now;
		public static float deltaTime;
		public static float time { get { return (float)now; } }
	}

	public static class Debug
	{
		public static void LogError(object message) { Host.log.Add("Error: " + message); }
		public static void LogException(Exception exception) { Host.log.Add("Exception: " + exception); }
	}
}

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static void CustomEvent(string customEventName) { Host.events.Add(customEventName); }
	}
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	// A plain stand-in for the ad service: the host says whether an ad is ready and how it ends.
	public static class Advertisement
	{
		public static bool IsReady() { return Host.adReady; }

		/// <summary>
		/// placementId is ignored, and the callback runs at once, inside Show, unlike Unity Ads,
		/// which reports after the ad closes.
		/// </summary>
		public static void Show(string placementId, ShowOptions showOptions)
		{
			Host.adsShown++;
			if (showOptions != null && showOptions.resultCallback != null) showOptions.resultCallback(Host.adResult);
		}
	}
}
