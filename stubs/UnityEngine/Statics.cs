// Stand-in for the engine (UnityEngine): the static services the scripts call (screen, time, log,
// saved ints, input, audio, layers, resources, levels). The host sets them through Engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; } = 0.02f;
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.log.WriteLine(message);
	}

	/// <summary>Saved ints, kept while the program runs.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.TryGetValue(key, out int v) ? v : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public struct Touch
	{
		public int fingerId;
		/// <summary>Screen point in pixels, origin bottom left.</summary>
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static readonly List<Touch> fingers = new List<Touch>();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static Touch[] touches => fingers.ToArray();
		public static int touchCount => fingers.Count;
		public static Touch GetTouch(int index) => fingers[index];
		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

		/// <summary>After a frame: lifted fingers go, the others stay still; keys were pressed once.</summary>
		internal static void EndFrame()
		{
			fingers.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
			for (int i = 0; i < fingers.Count; i++)
				fingers[i] = new Touch { fingerId = fingers[i].fingerId, position = fingers[i].position, phase = TouchPhase.Stationary };
			keysDown.Clear();
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class LayerMask
	{
		internal static readonly List<string> names = new List<string>();
		/// <summary>The layer number of a registered name (user layers start at 8), or -1.</summary>
		public static int NameToLayer(string layerName) => names.Contains(layerName) ? 8 + names.IndexOf(layerName) : -1;
	}

	/// <summary>No assets are shipped here, so nothing is found.</summary>
	public static class Resources
	{
		public static Object Load(string path, Type systemTypeInstance) => null;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = string.Empty;
		internal static string pendingLevel;
		public static bool isQuitting { get; internal set; }
		/// <summary>Asks for a level; it replaces the scene at the end of this frame.</summary>
		public static void LoadLevel(string name) => pendingLevel = name;
		public static void Quit() => isQuitting = true;
	}
}
