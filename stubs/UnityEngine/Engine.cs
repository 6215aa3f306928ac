// 代替 Unity 引擎 (stand-in for the Unity engine): sound, assets, vectors, PlayerPrefs and WWW, only what the project calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	// plays nothing: it records what it played, for the host to report
	public class AudioSource : Component
	{
		public static List<string> played = new List<string>();

		public AudioClip clip;

		public float volume = 1f;

		public void Play()
		{
			played.Add(clip?.name + " " + volume.ToString(CultureInfo.InvariantCulture));
		}
	}

	// assets from the Resources folder beside the program (the project's src/Resources)
	public static class Resources
	{
		public static Object Load(string path, Type systemTypeInstance)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			if (!Directory.Exists(folder) || Directory.GetFiles(folder, Path.GetFileName(path) + ".*").Length == 0)
				return null;
			Object asset = (Object)Activator.CreateInstance(systemTypeInstance);
			asset.name = Path.GetFileName(path);
			return asset;
		}

		public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
	}

	public struct Vector2
	{
		public float x, y;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	// kept in memory for the run
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int value) ? value : defaultValue;

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	// a real HTTP GET; here it is done before the constructor returns
	public class WWW
	{
		static HttpClient client = new HttpClient();

		public string text;

		public bool isDone;

		public WWW(string url)
		{
			text = client.GetStringAsync(url).GetAwaiter().GetResult();
			isDone = true;
		}
	}
}
