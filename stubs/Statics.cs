// Stand-in for the Unity engine (UnityEngine), not Unity's code: time, input set by the host,
// random numbers, the console, the cursor, the application and immediate-mode GUI labels.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// A plain field that the host writes, unlike Unity's read-only property.
		/// </summary>
		public static float deltaTime;
		public static float timeScale = 1;
		public static float time { get { return (float)Engine.now; } }
	}

	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>(), pressed = new HashSet<string>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetKeyDown(string name) { return down.Contains(name); }
		public static bool GetButtonDown(string buttonName) { return down.Contains(buttonName); }
		public static bool GetButton(string buttonName) { return held.Contains(buttonName); }
		public static bool GetButtonUp(string buttonName) { return up.Contains(buttonName); }
		public static bool GetMouseButtonDown(int button) { return down.Contains("mouse" + button); }
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }

		/// <summary>Host: down for the next frame, up in the frame after.</summary>
		public static void Press(string name) { Hold(name); pressed.Add(name); }
		public static void Hold(string name) { if (held.Add(name)) down.Add(name); }
		public static void Release(string name) { if (held.Remove(name)) up.Add(name); }
		public static void SetAxis(string name, float value) { axes[name] = value; }

		internal static void EndFrame()
		{
			down.Clear();
			up.Clear();
			foreach (string name in pressed) Release(name);
			pressed.Clear();
		}

		internal static void Clear()
		{
			held.Clear(); down.Clear(); up.Clear(); pressed.Clear(); axes.Clear();
		}
	}

	public static class Random
	{
		static System.Random source = new System.Random();
		public static void InitState(int seed) { source = new System.Random(seed); }
		public static int Range(int min, int max) { return min >= max ? min : source.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)source.NextDouble() * (max - min); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public enum CursorLockMode { None, Locked, Confined }

	public static class Cursor
	{
		public static CursorLockMode lockState;
		public static bool visible = true;
	}

	public static class Application
	{
		public static void LoadLevel(string name) { Engine.RequestLoad(name); }
		public static void Quit() { Engine.QuitRequested = true; }
	}

	public static class GUI
	{
		internal static readonly List<string> labels = new List<string>();
		/// <summary>
		/// Records the text and the rect's corner as a string instead of drawing it; width and
		/// height are ignored, while Unity draws the label on screen.
		/// </summary>
		public static void Label(Rect position, string text) { labels.Add("\"" + text + "\" at (" + position.x + ", " + position.y + ")"); }
	}
}
