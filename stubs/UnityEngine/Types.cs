// Stand-in for Unity's value types and static services: vectors, colours, time, input, screen,
// application, PlayerPrefs, Random and Debug.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		/// <summary>
		/// Any index but 0 gives y and nothing can be set; Unity's indexer also sets and throws for
		/// indexes past 1.
		/// </summary>
		public float this [int i] { get { return i == 0 ? x : y; } }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3 (float x, float y) : this (x, y, 0) { }
		public static Vector3 zero { get { return new Vector3 (); } }
		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public override string ToString () { return string.Format ("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color (1, 1, 1, 1); } }
		public static Color red { get { return new Color (1, 0, 0, 1); } }
		public static Color black { get { return new Color (0, 0, 0, 1); } }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
	}

	public static class Time
	{
		public static float deltaTime, time, timeScale = 1;
		/// <summary>A frame of real time, whatever the time scale (NGUI's tweens use it).</summary>
		public static float unscaledDeltaTime { get { return 0.02f; } }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();
		public static float Range (float min, float max) { return min + (float)random.NextDouble () * (max - min); }
		/// <summary>max is excluded.</summary>
		public static int Range (int min, int max) { return max <= min ? min : random.Next (min, max); }
	}

	public static class Debug
	{
		public static void Log (object message) { Host.Print (message == null ? "Null" : message.ToString ()); }
	}

	public static class Screen
	{
		public static int width = 800, height = 480, sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum RuntimePlatform { Android }

	public static class Application
	{
		/// <summary>
		/// Always Android, where Unity reports the platform actually running.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static int loadedLevel { get { return Host.loaded; } }

		/// <summary>The load happens at the end of the frame.</summary>
		public static void LoadLevel (int index) { Host.pending = index; }

		public static AsyncOperation LoadLevelAsync (string levelName)
		{
			Host.pending = Host.SceneIndex (levelName);
			return new AsyncOperation ();
		}

		/// <summary>Prints the URL; nothing is opened.</summary>
		public static void OpenURL (string url) { Host.Print ("[url] " + url); }

		/// <summary>
		/// A folder under the system temp path, created on each read, in place of the app's own
		/// data folder that Unity gives.
		/// </summary>
		public static string persistentDataPath {
			get { return Directory.CreateDirectory (Path.Combine (Path.GetTempPath (), "unity-persistent-data")).FullName; }
		}
	}

	/// <summary>Kept for the process, as the phone keeps them.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();
		public static string GetString (string key, string defaultValue) { object v; return values.TryGetValue (key, out v) ? (string)v : defaultValue; }
		public static void SetString (string key, string value) { values [key] = value; }
		public static int GetInt (string key, int defaultValue = 0) { object v; return values.TryGetValue (key, out v) ? (int)v : defaultValue; }
		public static void SetInt (string key, int value) { values [key] = value; }
		public static void DeleteAll () { values.Clear (); }
	}

	public enum KeyCode { None, Space, RightArrow }
	public enum TouchPhase { Began }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		/// <summary>The touches that begin in this frame.</summary>
		public static Touch[] touches = new Touch[0];
		public static bool GetKey (KeyCode key) { return Host.keys.Contains (key); }
	}
}
