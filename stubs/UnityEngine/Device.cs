// Stand-in for the phone's side of Unity: the network ping, the screen capture, the Java side
// (printed), the social platform hook, the animator, sound (printed) and the immediate-mode GUI.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	/// <summary>
	/// Pings an IP address literal for real; any other string is never pinged and never completes.
	/// Each look at isDone waits up to one frame (0.02 s) of real time for the reply.
	/// </summary>
	public class Ping
	{
		readonly Task<PingReply> reply;
		public readonly string ip;

		public Ping (string address)
		{
			ip = address;
			IPAddress parsed;
			if (IPAddress.TryParse (address, out parsed))
				reply = new System.Net.NetworkInformation.Ping ().SendPingAsync (parsed, 5000);
		}

		public bool isDone {
			get { return reply != null && ((IAsyncResult)reply).AsyncWaitHandle.WaitOne (20) && reply.Status == TaskStatus.RanToCompletion && reply.Result.Status == IPStatus.Success; }
		}
	}

	public enum TextureFormat { RGB24 }

	public class Texture2D : Object
	{
		public readonly int width, height;
		readonly Color[] pixels;

		public Texture2D (int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		/// <summary>Reads the screen, which is blank (black) in this stand-in.</summary>
		public void ReadPixels (Rect source, int destX, int destY)
		{
			for (int y = 0; y < source.height && destY + y < height; y++)
				for (int x = 0; x < source.width && destX + x < width; x++)
					pixels [(destY + y) * width + destX + x] = Color.black;
		}

		public void Apply () { }

		/// <summary>An 8-bit RGB PNG of the pixels, top row first.</summary>
		public byte[] EncodeToPNG ()
		{
			var raw = new MemoryStream ();
			using (var z = new ZLibStream (raw, CompressionLevel.Optimal, true))
				for (int y = height - 1; y >= 0; y--) {
					var row = new byte[1 + 3 * width];
					for (int x = 0; x < width; x++) {
						Color c = pixels [y * width + x];
						row [1 + 3 * x] = (byte)(c.r * 255);
						row [2 + 3 * x] = (byte)(c.g * 255);
						row [3 + 3 * x] = (byte)(c.b * 255);
					}
					z.Write (row, 0, row.Length);
				}
			var png = new MemoryStream ();
			png.Write (new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			Chunk (png, "IHDR", BigEndian (width).Concat (BigEndian (height)).Concat (new byte[] { 8, 2, 0, 0, 0 }).ToArray ());
			Chunk (png, "IDAT", raw.ToArray ());
			Chunk (png, "IEND", new byte[0]);
			return png.ToArray ();
		}

		static byte[] BigEndian (int v) { return new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }; }

		static void Chunk (Stream s, string type, byte[] data)
		{
			byte[] body = type.Select (ch => (byte)ch).Concat (data).ToArray ();
			uint crc = 0xFFFFFFFF;
			foreach (byte b in body) {
				crc ^= b;
				for (int k = 0; k < 8; k++)
					crc = (crc >> 1) ^ ((crc & 1) != 0 ? 0xEDB88320 : 0);
			}
			s.Write (BigEndian (data.Length), 0, 4);
			s.Write (body, 0, body.Length);
			s.Write (BigEndian ((int)~crc), 0, 4);
		}
	}

	/// <summary>Prints the class, method and arguments it would send to the Java side.</summary>
	public class AndroidJavaClass : IDisposable
	{
		readonly string className;
		public AndroidJavaClass (string className) { this.className = className; }

		public void CallStatic (string methodName, params object[] args)
		{
			Host.Print ("[android] " + className + "." + methodName + "(" + string.Join (", ", args.Select (Show)) + ")");
		}

		static string Show (object arg) { return arg is string[] ? "[" + string.Join (", ", (string[])arg) + "]" : "\"" + arg + "\""; }

		public void Dispose () { }
	}

	/// <summary>Hands each call on to the active social platform.</summary>
	public static class Social
	{
		public static ISocialPlatform Active;
		public static ILocalUser localUser { get { return Active.localUser; } }
		public static void ReportScore (long score, string board, Action<bool> callback) { Active.ReportScore (score, board, callback); }
		public static void ReportProgress (string achievementID, double progress, Action<bool> callback) { Active.ReportProgress (achievementID, progress, callback); }
		public static void ShowAchievementsUI () { Active.ShowAchievementsUI (); }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		public float speed = 1;
		public void SetBool (string name, bool value) { bools [name] = value; }
		public bool GetBool (string name) { bool v; return bools.TryGetValue (name, out v) && v; }
	}

	public class AudioClip : Object { }

	/// <summary>Prints the clip it plays.</summary>
	public class AudioSource : Behaviour
	{
		public void PlayOneShot (AudioClip clip) { Host.Print ("[audio] " + clip.name); }
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin
	{
		public GUIStyle button = new GUIStyle ();
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin ();

		/// <summary>True in the frame a touch begins in the rect (GUI y counts down from the top).</summary>
		public static bool Button (Rect position, string text)
		{
			return Input.touches.Any (t => position.Contains (new Vector2 (t.position.x, Screen.height - t.position.y)));
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate (Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore (long score, string board, Action<bool> callback);
		void ReportProgress (string achievementID, double progress, Action<bool> callback);
		void ShowAchievementsUI ();
	}
}
