// The host that does Unity's part here: it loads the scenes of Scenes.cs, runs the frame loop and
// the 2D physics on the stand-in in stubs/UnityEngine, and takes a player's input as commands, one
// a line on standard input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Host
{
	/// <summary>
	/// Two boxes count as touching while the gap between them on each axis is at most this much, so
	/// a body pushed out flush by Physics (overlap 0) still touches; an overlap of -0.005 counts,
	/// -0.02 does not.
	/// </summary>
	const float ContactGap = 0.01f;

	/// <summary>
	/// Scripts that have had Start in the current scene; Load empties it so the new scene's scripts
	/// get Start in their first frame.
	/// </summary>
	HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();
	/// <summary>
	/// The 2D pairs found touching at the last physics step, each keyed with the earlier object in
	/// the list first, true for a trigger pair; Contacts compares each new step against it to
	/// choose Enter and Exit messages.
	/// </summary>
	Dictionary<(GameObject, GameObject), bool> contacts = new Dictionary<(GameObject, GameObject), bool> ();
	/// <summary>
	/// The 3D trigger pairs that overlapped at the last step, used only to send OnTriggerEnter once
	/// per new overlap.
	/// </summary>
	HashSet<(GameObject, GameObject)> contacts3D = new HashSet<(GameObject, GameObject)> ();
	/// <summary>
	/// Looked-up methods by script type and message name; a null result is stored too, so a type
	/// without that method is not searched again.
	/// </summary>
	Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo> ();
	/// <summary>
	/// Error texts already written, so each distinct text reaches standard error once.
	/// </summary>
	HashSet<string> reported = new HashSet<string> ();
	string prefsPath;

	public static void Main (string[] args)
	{
		// The first argument names the preferences file; with none given, PlayerPrefs.txt in the
		// working directory is used.
		Host host = new Host (args.Length > 0 ? args[0] : "PlayerPrefs.txt");
		string line;
		// One command per line until standard input ends; nothing runs between commands, so frames
		// pass only through frames, key and touch.
		while ((line = Console.ReadLine ()) != null)
		{
			host.Command (line);
		}
	}

	public Host (string prefsPath)
	{
		this.prefsPath = prefsPath;
		// PlayerPrefs reads its file on first use, so the path has to be set before any scene
		// script runs.
		PlayerPrefs.path = prefsPath;
		Load ("Proba");
	}

	public void Command (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		// The text after the command word, trimmed, so names may hold spaces: "press Play again"
		// gives "Play again".
		string rest = line.Trim ().Substring (words[0].Length).Trim ();
		switch (words[0])
		{
		case "frames":
			// Touches stay set until the next frames, key or touch command, so they are cleared
			// here.
			Input.touches = new Touch[0];
			Frames (int.Parse (words[1]));
			break;
		case "key":
			Input.touches = new Touch[0];
			KeyCode key = Enum.Parse<KeyCode> (words[1]);
			Input.held.Add (key);
			// GetKeyDown sees the key only in the first frame, since Frames empties pressed after
			// each one; GetKey sees it for every frame of the command.
			Input.pressed.Add (key);
			Frames (int.Parse (words[2]));
			Input.held.Remove (key);
			break;
		case "tap":
			// Only sets the click, in GUI coordinates as given; it is used by the click pass of
			// the next frame that runs.
			GUI.click = new Vector2 (Number (words[1]), Number (words[2]));
			break;
		case "press":
			// Searches the last drawing pass for the last button whose text or style name is rest
			// and clicks its centre: rect 100 200 300 80 gives (250, 240).
			GUI.Drawn button = GUI.drawn.LastOrDefault (call => call.kind == "Button" && (call.text == rest || call.name == rest));
			if (button == null)
			{
				Console.WriteLine ("no button " + rest);
				break;
			}
			GUI.click = new Vector2 (button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
			break;
		case "touch":
			// Words after the command come in x y pairs, then the frame count: "touch 10 20 30 40
			// 5" holds two fingers for five frames.
			Input.touches = new Touch[(words.Length - 2) / 2];
			for (int finger = 0; finger < Input.touches.Length; finger++)
			{
				// y is given from the top and flipped to the bottom-left origin of touches: with
				// height 1080, y 20 becomes 1060.
				Input.touches[finger].position = new Vector2 (Number (words[1 + 2 * finger]), Screen.height - Number (words[2 + 2 * finger]));
			}
			Frames (int.Parse (words[words.Length - 1]));
			break;
		case "show":
			foreach (GUI.Drawn call in GUI.drawn)
			{
				Console.WriteLine (call.kind + " " + call.rect + " \"" + call.text + "\" " + call.name);
			}
			break;
		case "get":
		case "set":
			Field (words[0] == "set", words[1], words.Length > 2 ? words[2] : null);
			break;
		case "pos":
			GameObject found = GameObject.all.FirstOrDefault (o => o.name == rest);
			Console.WriteLine (found == null ? "no " + rest : rest + " " + found.transform.position);
			break;
		case "prefs":
			if (File.Exists (prefsPath))
			{
				Console.Write (File.ReadAllText (prefsPath));
			}
			break;
		case "select":
			// Copies are taken so that objects or components added or removed by the messages
			// don't break the loops.
			foreach (GameObject o in GameObject.all.Where (o => o.name == rest).ToList ())
			{
				foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour> ().ToList ())
				{
					Send (script, "OnDrawGizmosSelected");
				}
			}
			break;
		default:
			Console.WriteLine ("unknown command " + words[0]);
			break;
		}
	}

	static float Number (string word)
	{
		// Invariant culture makes "1.5" parse the same whatever the machine's locale.
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Reads or writes Type.field: a static field, or the field of the first such script in the
	/// scene.
	/// </summary>
	void Field (bool write, string path, string value)
	{
		string[] parts = path.Split ('.');
		// The type is found by its short name among the types in the assembly that holds
		// BallControl.
		Type type = typeof (BallControl).Assembly.GetTypes ().FirstOrDefault (t => t.Name == parts[0]);
		FieldInfo field = type == null ? null : type.GetField (parts[1], BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (field == null)
		{
			Console.WriteLine ("no field " + path);
			return;
		}
		object owner = null;
		if (!field.IsStatic)
		{
			// For an instance field, the first component of that type or a subclass, in object
			// order.
			owner = GameObject.all.SelectMany (o => o.components).FirstOrDefault (c => type.IsInstanceOfType (c));
			if (owner == null)
			{
				Console.WriteLine ("no " + type.Name + " in the scene");
				return;
			}
		}
		if (write)
		{
			// "null" stores null; other text is converted to the field's type, so "set
			// BallControl.BallKilkist 5" stores 5 as the field's type. The value is read back and
			// printed for set as for get.
			field.SetValue (owner, value == "null" ? null : Convert.ChangeType (value, field.FieldType, CultureInfo.InvariantCulture));
		}
		object current = field.GetValue (owner);
		Console.WriteLine (path + " = " + Convert.ToString (current, CultureInfo.InvariantCulture));
	}

	void Frames (int count)
	{
		for (int frame = 0; frame < count; frame++)
		{
			Frame ();
			Input.pressed.Clear ();
		}
	}

	/// <summary>
	/// One frame, in Unity's order: Start for new scripts, the physics step, Update, coroutines,
	/// OnGUI; the scene changes at its end.
	/// </summary>
	void Frame ()
	{
		// Copied first, so a coroutine started during this frame first resumes in the next; one
		// stopped meanwhile fails the Contains check below.
		List<KeyValuePair<MonoBehaviour, IEnumerator>> resuming = MonoBehaviour.coroutines.ToList ();
		// A script added during this frame gets neither Start nor Update until the next frame.
		List<MonoBehaviour> scripts = Scripts ();
		foreach (MonoBehaviour script in scripts)
		{
			if (started.Add (script))
			{
				Send (script, "Start");
			}
		}
		// A timeScale of 0 gives a deltaTime of 0, which halts physics and all contact messages
		// while Update goes on.
		if (Time.deltaTime > 0)
		{
			Physics ();
		}
		foreach (MonoBehaviour script in scripts)
		{
			if (Alive (script))
			{
				Send (script, "Update");
			}
		}
		foreach (KeyValuePair<MonoBehaviour, IEnumerator> coroutine in resuming)
		{
			// What a coroutine yields is not looked at, so every yield waits exactly one frame;
			// one that finishes or throws is dropped.
			if (Alive (coroutine.Key) && MonoBehaviour.coroutines.Contains (coroutine) && !Resume (coroutine.Value))
			{
				MonoBehaviour.coroutines.Remove (coroutine);
			}
		}
		// A click is an event of its own, with an OnGUI call before the one that draws the frame,
		// as Unity sends it.
		if (GUI.click != null)
		{
			DrawGUI ();
			// The click is dropped even if no button took it, so the drawing pass can't act on it.
			GUI.click = null;
		}
		DrawGUI ();
		// A LoadLevel request wins over an async load; an async load with activation allowed
		// finishes in the frame it started, one without keeps progress at 0.9.
		string next = Application.levelToLoad;
		if (next == null && Application.loading != null && Application.loading.allowSceneActivation)
		{
			next = Application.loading.sceneName;
			Application.loading.progress = 1;
			Application.loading.isDone = true;
		}
		if (next != null)
		{
			Load (next);
		}
	}

	void DrawGUI ()
	{
		// Emptied per pass, so after a frame the list holds only the drawing pass, which show and
		// press read.
		GUI.drawn.Clear ();
		foreach (MonoBehaviour script in Scripts ())
		{
			// An unclosed BeginGroup in one script would otherwise shift every later script's
			// rectangles.
			GUI.groups.Clear ();
			Send (script, "OnGUI");
		}
	}

	bool Resume (IEnumerator coroutine)
	{
		try
		{
			return coroutine.MoveNext ();
		}
		catch (Exception error)
		{
			Report (error.GetType () + ": " + error.Message);
			return false;
		}
	}

	/// <summary>
	/// Writes an error to standard error the first time it comes, as Unity's console does with
	/// Collapse on.
	/// </summary>
	void Report (string error)
	{
		if (reported.Add (error))
		{
			Console.Error.WriteLine (error);
		}
	}

	void Load (string name)
	{
		// Requests are cleared first, so a scene that fails to build is not asked for again every
		// frame.
		Application.levelToLoad = null;
		Application.loading = null;
		List<GameObject> previous = GameObject.all;
		GameObject.all = new List<GameObject> ();
		if (!Scenes.Build (name))
		{
			// On failure the old objects come back and the clears below are skipped, so the old
			// scene goes on as it was.
			GameObject.all = previous;
			Console.Error.WriteLine ("Scene '" + name + "' couldn't be loaded");
			return;
		}
		// Without these clears, old coroutines would resume, new scripts would miss Start and
		// pairs of old objects would get Exit messages.
		MonoBehaviour.coroutines.Clear ();
		started.Clear ();
		contacts.Clear ();
		contacts3D.Clear ();
		Console.WriteLine ("Scene " + name);
	}

	static List<MonoBehaviour> Scripts ()
	{
		// Scripts in object order, and within an object in component order; Start, Update and
		// OnGUI all run in this order.
		return GameObject.all.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
	}

	static bool Alive (Component component)
	{
		// A component is alive while its object is in the scene and it is still on that object.
		return GameObject.all.Contains (component.gameObject) && component.gameObject.components.Contains (component);
	}

	/// <summary>
	/// Calls a message of a script by name, private ones too; an exception goes to standard error,
	/// as in Unity's console, and the frame goes on.
	/// </summary>
	void Send (MonoBehaviour script, string name, params object[] arguments)
	{
		MethodInfo method;
		// The key is the runtime type, so a subclass is looked up on its own.
		if (!messages.TryGetValue ((script.GetType (), name), out method))
		{
			method = script.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			messages[(script.GetType (), name)] = method;
		}
		if (method == null)
		{
			return;
		}
		try
		{
			method.Invoke (script, arguments);
		}
		catch (TargetInvocationException error)
		{
			// The text names the script type and message, so one exception from two messages gives
			// two reports.
			Report (error.InnerException.GetType () + ": " + error.InnerException.Message + " (" + script.GetType ().Name + "." + name + ")");
		}
	}

	void SendAll (GameObject target, string name, object argument)
	{
		if (!GameObject.all.Contains (target))
		{
			return;
		}
		// A copy, so a message that adds or removes components doesn't break the loop.
		foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour> ().ToList ())
		{
			if (Alive (script))
			{
				Send (script, name, argument);
			}
		}
	}

	/// <summary>
	/// Sends a 2D contact message to the scripts of both objects, each with the other's collider
	/// for a trigger message or a Collision2D for a collision message.
	/// </summary>
	void SendBoth (GameObject a, GameObject b, string name)
	{
		bool trigger = name.StartsWith ("OnTrigger");
		// A collision message carries only the other object, in a Collision2D with just gameObject
		// set.
		SendAll (a, name, trigger ? (object)b.GetComponent<Collider2D> () : new Collision2D { gameObject = b });
		SendAll (b, name, trigger ? (object)a.GetComponent<Collider2D> () : new Collision2D { gameObject = a });
	}

	static Vector2 Overlap (GameObject a, Vector2 sizeA, GameObject b, Vector2 sizeB)
	{
		Vector3 pa = a.transform.position;
		Vector3 pb = b.transform.position;
		// Positive on both axes means the boxes intersect. A 1 by 1 box at (0, 0.5) and a 24 by 2
		// box at (2, -1) give x = 12.5 - 2 = 10.5 and y = 1.5 - 1.5 = 0: touching, not
		// intersecting.
		return new Vector2 ((sizeA.x + sizeB.x) / 2 - Math.Abs (pa.x - pb.x), (sizeA.y + sizeB.y) / 2 - Math.Abs (pa.y - pb.y));
	}

	/// <summary>
	/// Bodies gain gravity and their forces over the frame's time and move by their velocity; a
	/// body in the solid box of an object with no body is pushed out along the shallower axis.
	/// Then the contact messages go to the scripts of both objects.
	/// </summary>
	void Physics ()
	{
		float time = Time.deltaTime;
		List<GameObject> objects = GameObject.all.ToList ();
		foreach (GameObject o in objects)
		{
			Rigidbody2D body = o.GetComponent<Rigidbody2D> ();
			if (body == null)
			{
				continue;
			}
			if (!body.isKinematic)
			{
				// Velocity changes before position, so this step's gravity already moves the body;
				// a kinematic body keeps its velocity and still moves by it.
				body.velocity = body.velocity + (Physics2D.gravity * body.gravityScale + body.force / body.mass) * time;
			}
			// A force acts for one step only, kinematic or not.
			body.force = new Vector2 ();
			o.transform.position = o.transform.position + (Vector3)(body.velocity * time);
			Collider2D box = o.GetComponent<Collider2D> ();
			// Only solid, non-kinematic bodies are pushed out, and only from solid boxes on
			// objects without a body, so two bodies never push each other.
			if (body.isKinematic || box == null || box.isTrigger)
			{
				continue;
			}
			foreach (GameObject other in objects)
			{
				Collider2D wall = other.GetComponent<Collider2D> ();
				if (wall == null || wall.isTrigger || other.GetComponent<Rigidbody2D> () != null)
				{
					continue;
				}
				Vector2 overlap = Overlap (o, box.size, other, wall.size);
				if (overlap.x <= 0 || overlap.y <= 0)
				{
					continue;
				}
				Vector3 place = o.transform.position;
				Vector3 centre = other.transform.position;
				// A ball 1 high at y 0.4 over ground centred at -1 and 2 high overlaps by 1.5 -
				// 1.4 = 0.1 in y, less than in x, so y becomes -1 + 1.5 = 0.5 and velocity.y 0. A
				// tie goes to y, and each later wall sees the moved position.
				if (overlap.x < overlap.y)
				{
					place.x = centre.x + (place.x < centre.x ? -1 : 1) * (box.size.x + wall.size.x) / 2;
					body.velocity.x = 0;
				}
				else
				{
					place.y = centre.y + (place.y < centre.y ? -1 : 1) * (box.size.y + wall.size.y) / 2;
					body.velocity.y = 0;
				}
				o.transform.position = place;
			}
		}
		Contacts (objects);
	}

	void Contacts (List<GameObject> objects)
	{
		Dictionary<(GameObject, GameObject), bool> touching = new Dictionary<(GameObject, GameObject), bool> ();
		HashSet<(GameObject, GameObject)> touching3D = new HashSet<(GameObject, GameObject)> ();
		for (int i = 0; i < objects.Count; i++)
		{
			for (int j = i + 1; j < objects.Count; j++)
			{
				GameObject a = objects[i];
				GameObject b = objects[j];
				Collider2D boxA = a.GetComponent<Collider2D> ();
				Collider2D boxB = b.GetComponent<Collider2D> ();
				// A 2D pair needs a body on at least one side; it is a trigger pair if either box
				// is a trigger.
				if (boxA != null && boxB != null && (a.GetComponent<Rigidbody2D> () != null || b.GetComponent<Rigidbody2D> () != null))
				{
					Vector2 overlap = Overlap (a, boxA.size, b, boxB.size);
					if (overlap.x >= -ContactGap && overlap.y >= -ContactGap)
					{
						touching[(a, b)] = boxA.isTrigger || boxB.isTrigger;
					}
				}
				Collider cubeA = a.GetComponent<Collider> ();
				Collider cubeB = b.GetComponent<Collider> ();
				if (cubeA != null && cubeB != null && (cubeA.isTrigger || cubeB.isTrigger))
				{
					Vector3 pa = a.transform.position;
					Vector3 pb = b.transform.position;
					// 3D pairs need no body, but a trigger on at least one side and a strict
					// overlap on all three axes, so touching faces don't count.
					if (Math.Abs (pa.x - pb.x) < (cubeA.size.x + cubeB.size.x) / 2 && Math.Abs (pa.y - pb.y) < (cubeA.size.y + cubeB.size.y) / 2
					    && Math.Abs (pa.z - pb.z) < (cubeA.size.z + cubeB.size.z) / 2)
					{
						touching3D.Add ((a, b));
					}
				}
			}
		}
		foreach (KeyValuePair<(GameObject, GameObject), bool> pair in touching)
		{
			GameObject a = pair.Key.Item1;
			GameObject b = pair.Key.Item2;
			// A trigger pair gets Enter only when new and Stay every step, its first included; a
			// collision pair gets Stay only, never Enter.
			if (pair.Value)
			{
				if (!contacts.ContainsKey (pair.Key))
				{
					SendBoth (a, b, "OnTriggerEnter2D");
				}
				SendBoth (a, b, "OnTriggerStay2D");
			}
			else
			{
				SendBoth (a, b, "OnCollisionStay2D");
			}
		}
		foreach (KeyValuePair<(GameObject, GameObject), bool> pair in contacts)
		{
			GameObject a = pair.Key.Item1;
			GameObject b = pair.Key.Item2;
			// Exit goes only when both objects are still in the scene; a pair that lost an object
			// is forgotten silently.
			if (!touching.ContainsKey (pair.Key) && GameObject.all.Contains (a) && GameObject.all.Contains (b))
			{
				SendBoth (a, b, pair.Value ? "OnTriggerExit2D" : "OnCollisionExit2D");
			}
		}
		// 3D triggers get only Enter, never Stay or Exit.
		foreach ((GameObject, GameObject) pair in touching3D)
		{
			if (!contacts3D.Contains (pair))
			{
				SendAll (pair.Item1, "OnTriggerEnter", pair.Item2.GetComponent<Collider> ());
				SendAll (pair.Item2, "OnTriggerEnter", pair.Item1.GetComponent<Collider> ());
			}
		}
		contacts = touching;
		contacts3D = touching3D;
	}
}
