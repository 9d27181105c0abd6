// Stand-in for the Unity engine: input, time, screen, application, saved keys, resources and logging.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum KeyCode { None, Escape }
	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }
	public enum Space { World, Self }

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal bool done;
	}

	/// <summary>Pointer and key state, set by the player for one frame at a time.</summary>
	public static class Input
	{
		internal static bool buttonDown, buttonUp, button, escapeDown;

		public static Vector3 mousePosition;

		/// <summary>
		/// Only button 0 is tracked, so any other button reads false here, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && buttonDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && buttonUp; }
		public static bool GetMouseButton(int button) { return button == 0 && Input.button; }
		/// <summary>
		/// Only Escape is tracked; every other key reads false here, unlike Unity.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && escapeDown; }
	}

	public static class Time
	{
		public static float time { get; internal set; }
		/// <summary>
		/// Both values are the engine's fixed frame step rather than a measured frame time, as
		/// Unity gives.
		/// </summary>
		public static float deltaTime { get { return Engine.FrameStep; } }
		public static float smoothDeltaTime { get { return Engine.FrameStep; } }
		public static int frameCount { get; internal set; }
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
		public static ScreenOrientation orientation;
		public static int sleepTimeout;
	}

	public static class QualitySettings
	{
		public static int vSyncCount = 1;
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		public static string loadedLevelName { get; internal set; }
		/// <summary>Set once Quit was asked for; the player stops.</summary>
		public static bool quitRequested { get; internal set; }
		/// <summary>Every address OpenURL was asked to open (there is no browser and no network).</summary>
		public static readonly List<string> openedURLs = new List<string>();

		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		public static void Quit() { quitRequested = true; }
		public static void OpenURL(string url) { openedURLs.Add(url); Engine.Print("open URL " + url); }
	}

	/// <summary>Saved keys, kept in memory; the player stores them in a file between runs.</summary>
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> keys = new SortedDictionary<string, object>(StringComparer.Ordinal);

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return keys.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static void SetInt(string key, int value) { keys[key] = value; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return keys.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static void SetString(string key, string value) { keys[key] = value; }
		public static bool HasKey(string key) { return keys.ContainsKey(key); }
		public static void DeleteKey(string key) { keys.Remove(key); }
		public static void DeleteAll() { keys.Clear(); }
		/// <summary>
		/// Save writes nothing here, unlike Unity, which writes the preferences to disk.
		/// </summary>
		public static void Save() { }

		/// <summary>The saved keys and their values (the stand-in's own, for the player and the tests).</summary>
		public static IEnumerable<KeyValuePair<string, object>> All() { return keys.ToList(); }
	}

	/// <summary>Loads placeholder assets from the Resources folder beside the program, one shared asset per path.</summary>
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static string folder = Path.Combine(AppContext.BaseDirectory, "Resources");

		public static Object Load(string path)
		{
			Object asset;
			if (loaded.TryGetValue(path, out asset))
				return asset;
			string dir = Path.GetDirectoryName(Path.Combine(folder, path));
			string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			if (file != null)
				asset = Make(path, file);
			loaded[path] = asset;
			return asset;
		}

		static Object Make(string path, string file)
		{
			string name = path.Substring(path.LastIndexOf('/') + 1);
			switch (Path.GetExtension(file))
			{
			case ".png": return new Texture2D { name = name };
			case ".mat": return new Material { name = name };
			case ".ogg": return new AudioClip { name = name };
			case ".prefab":
				GameObject template = new GameObject(name, false);
				template.templateScripts = File.ReadAllLines(file).Where(l => l.Trim().Length > 0).Select(l => Engine.ScriptType(l.Trim())).ToList();
				return template;
			}
			return null;
		}

		public static void UnloadUnusedAssets() { }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print(message == null ? "Null" : message.ToString()); }
		public static void LogError(object message) { Engine.Print("error: " + message); }
		/// <summary>
		/// Both overloads draw nothing, whereas Unity draws the line in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
	}
}
