// Stand-in for the Unity engine's services: Application, Time, Screen, Input, PlayerPrefs, Physics and
// WWW, only with the members that the scripts of src/ and the player call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>Applied at the end of the frame; of several asked in one frame, the last wins.</summary>
		public static void LoadLevel(string name)
		{
			Engine.nextLevel = name;
		}

		public static void OpenURL(string url)
		{
			Engine.output.WriteLine("url " + url);
		}

		public static void Quit()
		{
			Engine.output.WriteLine("quit");
			Engine.quit = true;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;

		/// <summary>One frame is 1/60 s of game time.</summary>
		public static float deltaTime => timeScale / 60;
	}

	/// <summary>Set by the player.</summary>
	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape }

	public struct Touch
	{
		/// <summary>Screen pixels from the bottom-left.</summary>
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>What the player feeds for the frame.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;
		public static Vector3 mousePosition;
		public static bool mouseDown;
		/// <summary>The name of the key pressed this frame, such as "escape", else null.</summary>
		public static string key;

		public static Touch GetTouch(int index) => touches[index];

		public static bool GetKeyDown(string name) => name == key;

		public static bool GetKeyDown(KeyCode code) => code.ToString().ToLowerInvariant() == key;

		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
	}

	/// <summary>Kept in memory; Save writes them to the file named by PLAYERPREFS (default playerprefs.txt).</summary>
	public static class PlayerPrefs
	{
		static readonly SortedDictionary<string, object> prefs = new SortedDictionary<string, object>(StringComparer.Ordinal);

		static string path => Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";

		/// <summary>Every key with its value, sorted by key.</summary>
		public static IEnumerable<KeyValuePair<string, object>> all => prefs;

		public static int GetInt(string key, int defaultValue = 0) => prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue;

		public static float GetFloat(string key, float defaultValue = 0) => prefs.TryGetValue(key, out object v) && v is float f ? f : defaultValue;

		public static string GetString(string key, string defaultValue = "") => prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue;

		public static void SetInt(string key, int value) => prefs[key] = value;

		public static void SetFloat(string key, float value) => prefs[key] = value;

		public static void SetString(string key, string value) => prefs[key] = value;

		public static bool HasKey(string key) => prefs.ContainsKey(key);

		/// <summary>One line a key: its type, the key and the value, tab-separated.</summary>
		public static void Save()
		{
			File.WriteAllLines(path, prefs.Select(p => p.Value switch
			{
				int i => "int\t" + p.Key + "\t" + i,
				float f => "float\t" + p.Key + "\t" + f.ToString(CultureInfo.InvariantCulture),
				_ => "string\t" + p.Key + "\t" + p.Value,
			}));
		}

		internal static void Load()
		{
			prefs.Clear();
			if (!File.Exists(path))
				return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] part = line.Split('\t', 3);
				if (part.Length < 3)
					continue;
				if (part[0] == "int")
					prefs[part[1]] = int.Parse(part[2], CultureInfo.InvariantCulture);
				else if (part[0] == "float")
					prefs[part[1]] = float.Parse(part[2], CultureInfo.InvariantCulture);
				else
					prefs[part[1]] = part[2];
			}
		}
	}

	public struct Ray
	{
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	/// <summary>There are no colliders here, so a ray finds nothing.</summary>
	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			return false;
		}
	}

	/// <summary>
	/// Fetches in its constructor, so it is done before the coroutine yields it. HttpClient honours
	/// http_proxy. On failure text is empty and error says why.
	/// </summary>
	public class WWW
	{
		readonly byte[] bytes = new byte[0];
		public readonly string text = "";
		public readonly string error;

		public WWW(string url)
		{
			try
			{
				using HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
				bytes = client.GetByteArrayAsync(url).GetAwaiter().GetResult();
				text = Encoding.UTF8.GetString(bytes);
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}

		/// <summary>Its size is read from the PNG header.</summary>
		public Texture2D texture
		{
			get
			{
				if (bytes.Length < 24 || bytes[1] != 'P' || bytes[2] != 'N' || bytes[3] != 'G')
					return new Texture2D(0, 0);
				return new Texture2D(BigEndian(16), BigEndian(20));
			}
		}

		int BigEndian(int at) => bytes[at] << 24 | bytes[at + 1] << 16 | bytes[at + 2] << 8 | bytes[at + 3];
	}
}
