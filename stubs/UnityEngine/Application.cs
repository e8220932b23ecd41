// Stand-in for the Unity engine (UnityEngine), which can't be had here: time, screen, saved
// preferences and scene loading. The host in example/ changes the scene at the end of a frame.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime
		{
			get { return 1 / 60f * timeScale; }
		}
	}

	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
	}

	/// <summary>
	/// Whole numbers by key, kept in a plain key=value file when path names one.
	/// </summary>
	public static class PlayerPrefs
	{
		public static string path;

		static Dictionary<string, int> values;

		static Dictionary<string, int> Values ()
		{
			if (values == null)
			{
				values = new Dictionary<string, int> ();
				if (path != null && File.Exists (path))
				{
					foreach (string line in File.ReadAllLines (path))
					{
						string[] pair = line.Split ('=');
						values[pair[0]] = int.Parse (pair[1]);
					}
				}
			}
			return values;
		}

		public static int GetInt (string key)
		{
			int value;
			return Values ().TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			Values ()[key] = value;
			if (path != null)
			{
				File.WriteAllLines (path, values.OrderBy (pair => pair.Key, System.StringComparer.Ordinal).Select (pair => pair.Key + "=" + pair.Value));
			}
		}
	}

	public class AsyncOperation
	{
		public string sceneName;
		public float progress = 0.9f;
		public bool isDone;
		public bool allowSceneActivation = true;
	}

	public static class Application
	{
		/// <summary>
		/// The scene that LoadLevel asked for, or the load that LoadLevelAsync started; the host
		/// changes the scene at the end of the frame.
		/// </summary>
		public static string levelToLoad;
		public static AsyncOperation loading;

		public static void LoadLevel (string name)
		{
			levelToLoad = name;
		}

		public static AsyncOperation LoadLevelAsync (string name)
		{
			loading = new AsyncOperation ();
			loading.sceneName = name;
			return loading;
		}

		public static void OpenURL (string url)
		{
			System.Console.WriteLine ("OpenURL " + url);
		}

		/// <summary>
		/// Ends the program, as the game closes on a phone.
		/// </summary>
		public static void Quit ()
		{
			System.Console.WriteLine ("Quit");
			System.Environment.Exit (0);
		}
	}
}
