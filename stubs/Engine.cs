// A stand-in for Unity's engine services (time, input, physics, settings, saved prefs, GUI):
// only the members that the game calls.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static int captureFramerate;
		public static float fixedDeltaTime;
		public static float time { get; internal set; }
		/// <summary>
		/// A fixed 1/60 second per frame here when no capture rate is set; Unity measures the real
		/// time the last frame took.
		/// </summary>
		public static float deltaTime => captureFramerate > 0 ? 1f / captureFramerate : 1f / 60;
	}

	public enum RuntimePlatform { OSXEditor, WindowsEditor, Android }

	public static class Application
	{
		public static int targetFrameRate;
		/// <summary>
		/// Always Android here; Unity reports the platform actually running.
		/// </summary>
		public static RuntimePlatform platform => RuntimePlatform.Android;
		public static string dataPath => Path.Combine(Directory.GetCurrentDirectory(), "Data");

		public static void OpenURL(string url) => Host.Say("open " + url);

		public static void Quit()
		{
			Host.Say("quit");
			Host.quit = true;
		}
	}

	public static class QualitySettings
	{
		public static int vSyncCount;
	}

	public static class RenderSettings
	{
		static Material sky;

		public static Material skybox
		{
			get => sky;
			set
			{
				sky = value;
				Host.Say("skybox " + value.name);
			}
		}
	}

	// Kept in a plain text file in the current folder, a "key value" line each, written on each set.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		public static int GetInt(string key, int defaultValue)
		{
			var line = Lines().FirstOrDefault(l => l.StartsWith(key + " "));
			return line == null ? defaultValue : int.Parse(line.Substring(key.Length + 1));
		}

		public static void SetInt(string key, int value) =>
			File.WriteAllLines(file, Lines().Where(l => !l.StartsWith(key + " ")).Append(key + " " + value));

		static string[] Lines() => File.Exists(file) ? File.ReadAllLines(file) : new string[0];
	}

	public static class Debug
	{
		public static void Log(object message) => Host.Say("log " + message);
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 480 by 800 screen here; Unity gives the real window size.
		/// </summary>
		public static int width => 480;
		public static int height => 800;
	}

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum KeyCode { Escape }

	// What the host hands in for one frame.
	public static class Input
	{
		internal static Touch[] now = new Touch[0];
		internal static string key;

		public static int touchCount => now.Length;
		public static Touch[] touches => now;
		public static Touch GetTouch(int index) => now[index];
		public static bool GetKeyDown(string name) => key == name;
		public static bool GetKeyDown(KeyCode code) => key == code.ToString().ToLowerInvariant();
	}

	// GUI points: origin top-left.
	public static class GUI
	{
		internal static Vector2? click;

		public static bool Button(Rect r, string text) =>
			click is Vector2 c && c.x >= r.x && c.x < r.x + r.width && c.y >= r.y && c.y < r.y + r.height;
	}

	public static class Physics
	{
		// The nearest box that the ray enters.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = default;
			float nearest = float.MaxValue;
			foreach (var c in Host.Colliders())
			{
				float t = c.Enter(ray);
				if (t >= 0 && t < nearest)
				{
					nearest = t;
					hit.transform = c.transform;
				}
			}
			return hit.transform != null;
		}
	}

	public enum DepthTextureMode { None }
	public enum RenderingPath { }

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type) { }
	}

	public class ExecuteInEditMode : Attribute { }
}
