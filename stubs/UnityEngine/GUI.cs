// Stand-in for the Unity engine (UnityEngine), which can't be had here: the immediate-mode GUI.
// Each call is recorded with its rectangle on the screen; Button takes the frame's click.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUI
	{
		/// <summary>
		/// One call of the pass: its kind, its rectangle on the screen, its text and the name of its
		/// style or texture.
		/// </summary>
		public class Drawn
		{
			public string kind;
			public Rect rect;
			public string text;
			public string name;
		}

		public static List<Drawn> drawn = new List<Drawn> ();

		/// <summary>
		/// The click of this frame, in GUI coordinates; the first button that takes it uses it up.
		/// </summary>
		public static Vector2? click;

		/// <summary>
		/// The open groups, on the screen; the host empties it before each OnGUI, as Unity does.
		/// </summary>
		public static List<Rect> groups = new List<Rect> ();

		static bool endGroupReported;

		static Rect Place (Rect rect)
		{
			if (groups.Count > 0)
			{
				Rect group = groups[groups.Count - 1];
				rect.x += group.x;
				rect.y += group.y;
			}
			return rect;
		}

		static Rect Record (string kind, Rect rect, string text, string name)
		{
			Drawn call = new Drawn ();
			call.kind = kind;
			call.rect = Place (rect);
			call.text = text;
			call.name = name;
			drawn.Add (call);
			return call.rect;
		}

		public static bool Button (Rect position, string text)
		{
			return Button (position, text, null);
		}

		public static bool Button (Rect position, string text, GUIStyle style)
		{
			Rect onScreen = Record ("Button", position, text, style == null ? "" : style.name);
			if (click == null || !onScreen.Contains (click.Value))
			{
				return false;
			}
			foreach (Rect group in groups)
			{
				if (!group.Contains (click.Value))
				{
					return false;
				}
			}
			click = null;
			return true;
		}

		public static void Label (Rect position, string text, GUIStyle style)
		{
			Record ("Label", position, text, style.name);
		}

		public static void DrawTexture (Rect position, Texture2D image)
		{
			Record ("DrawTexture", position, "", image == null ? "" : image.name);
		}

		public static void BeginGroup (Rect position)
		{
			groups.Add (Place (position));
		}

		public static void BeginGroup (Rect position, string text)
		{
			BeginGroup (position);
		}

		/// <summary>
		/// Closes the last open group; with none open, writes a GUI error to standard error the
		/// first time, as Unity's console does with Collapse on, and the script goes on.
		/// </summary>
		public static void EndGroup ()
		{
			if (groups.Count == 0)
			{
				if (!endGroupReported)
				{
					endGroupReported = true;
					System.Console.Error.WriteLine ("GUI Error: EndGroup with no group open");
				}
				return;
			}
			groups.RemoveAt (groups.Count - 1);
		}
	}
}
