// Stand-in for the Unity engine (UnityEngine), which can't be had here: animation, particles,
// sprites, sound and textures carry their state and names only; sounds and gizmos are reported on
// standard output, with no art, audio or rendering.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Component
	{
		Dictionary<string, bool> flags = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value)
		{
			flags[name] = value;
		}
	}

	public class ParticleSystem : Component
	{
		public float emissionRate;
	}

	public class SpriteRenderer : Component
	{
		public Color color;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot (AudioClip clip)
		{
			System.Console.WriteLine ("PlayOneShot " + clip.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Texture2D : Object
	{
	}

	public class GUIStyle
	{
		public string name;
		public int fontSize;
	}

	public static class Gizmos
	{
		public static void DrawWireCube (Vector3 center, Vector3 size)
		{
			System.Console.WriteLine ("DrawWireCube " + center + " " + size);
		}
	}

	public static class Debug
	{
		public static void LogError (object message)
		{
			System.Console.Error.WriteLine (message);
		}
	}
}
