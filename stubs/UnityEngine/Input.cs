// Stand-in for the Unity engine (UnityEngine), which can't be had here: keys, touches and the
// mouse, as the host in example/ sets them for each frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		A,
		D,
		W,
		Space,
		Escape,
		LeftArrow,
		UpArrow,
		RightArrow
	}

	public struct Touch
	{
		/// <summary>
		/// In pixels from the bottom-left corner of the screen.
		/// </summary>
		public Vector2 position;
	}

	public static class Input
	{
		public static HashSet<KeyCode> held = new HashSet<KeyCode> ();
		public static HashSet<KeyCode> pressed = new HashSet<KeyCode> ();
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static bool GetKey (KeyCode key)
		{
			return held.Contains (key);
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return pressed.Contains (key);
		}

		public static Touch GetTouch (int index)
		{
			return touches[index];
		}
	}
}
