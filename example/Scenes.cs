// The game's scenes, built as the Unity editor would hold them: objects by the names that the
// scripts look for, with their components and settings. Art is left out; a Texture2D, GUIStyle or
// AudioClip field that a scene leaves empty gets a blank placeholder named after the field.
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	public static bool Build (string name)
	{
		int number;
		if (name == "Proba")
		{
			Add<LoadLevel> (new GameObject ("Loading"));
			Add<AdmobTestUI> (new GameObject ("Admob")).Load = true;
		}
		else if (name == "Menu")
		{
			Add<ControllerMenu> (new GameObject ("Menu"));
			SoundPlayer ();
			Add<AdmobTestUI> (new GameObject ("Admob")).Menu = true;
			MoveObMenu hills = Add<MoveObMenu> (Place ("Hills", 0, -3));
			hills.X = true;
			hills.MoveSpeed = 1;
			MoveObMenu trees = Add<MoveObMenu> (Place ("Trees", 2, -2));
			trees.Y = true;
			trees.MoveSpeed = 0.5f;
			Add<FloatingObject> (Place ("Cloud", -2, 3)).floatingArea = new Vector3 (4, 1, 0);
		}
		else if (name == "History")
		{
			BallControl ball = Ball ();
			ball.LevelHistory = true;
			Add<History> (ball.gameObject);
			// The intro's animation carries the ball to the right.
			ball.GetComponent<Rigidbody2D> ().isKinematic = true;
			ball.GetComponent<Rigidbody2D> ().velocity = new Vector2 (5, 0);
		}
		else if (name.StartsWith ("Level") && int.TryParse (name.Substring (5), out number) && number >= 1 && number <= 30)
		{
			Level ((byte)number);
		}
		else
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// The layout that all thirty levels share, in the order a player meets it going right.
	/// </summary>
	static void Level (byte number)
	{
		BallControl ball = Ball ();
		ball.NamberLevel = number;
		// Level 3 starts as wood, so that its tutorial step waits for paper.
		ball.BallType = (byte)(number == 3 ? 2 : 1);
		ball.BallKilkist = 3;
		Add<FallowJump> (ball.gameObject);

		Box ("Ground", 2, -1, 24, 2, false);
		Box ("Death", -4, 2, 1, 4, false);
		// A crusher over the way back, out of reach but for a jump.
		Box ("Davka", -2, 3, 1, 2, false);
		Box ("Star", 3, 0.5f, 0.5f, 0.5f, true);
		Box ("Star", 4.5f, 0.5f, 0.5f, 0.5f, true);
		Box ("Star", 6, 0.5f, 0.5f, 0.5f, true);
		Box ("Fan", 8, 0.3f, 1, 0.6f, true);

		// A pool whose surface is level with the ground on both sides, over a floor 2 lower.
		Box ("Ground", 16, -3, 4, 2, false);
		Box ("Water", 16, -0.5f, 6, 4, true);
		Box ("WaterCol", 16, -0.75f, 5, 2.5f, true);
		Add<Swim> (Place ("Surface", 16, 0.5f));
		GameObject crate = Box ("Crate", 16, 1.1f, 0.5f, 0.5f, false);
		crate.AddComponent<Rigidbody2D> ();
		Add<Proba> (crate);
		Box ("Ground", 39, -1, 42, 2, false);

		Add<Flag> (Box ("ForSaved", 22, 1, 1, 2, true));
		Add<Flag> (Place ("Flag", 23, 1)).Flagg = true;
		// Past the checkpoint, stakes set flush in the ground, fire, an axe that grazes the top of
		// the ball and a saw; metal passes them all.
		Box ("StakeWood", 24, -0.1f, 1, 0.2f, false);
		Box ("Fire", 27, 0.5f, 1, 1, true);
		Box ("Topor", 30, 1.5f, 1, 1, false);
		Box ("Saw", 33, 0.5f, 1, 1, true);
		Box ("StakeMetal", 36, -0.1f, 1, 0.2f, false);
		Box ("DeathSound", 39, 1, 2, 2, true);
		Box ("Finish", 45, 2, 1, 4, true);

		// Behind the start, a rock falls into a pit that clears what enters it.
		GameObject pit = Place ("Pit", -8, 0);
		pit.AddComponent<Collider> ().isTrigger = true;
		Add<DestroyObjectOnTrigger> (pit);
		GameObject rock = Place ("Rock", -8, 4);
		rock.AddComponent<Rigidbody2D> ();
		rock.AddComponent<Collider> ();

		SoundPlayer ();
		Add<AdmobTestUI> (new GameObject ("Admob")).Level = true;
		Add<LiveButton> (new GameObject ("LiveButton"));
	}

	/// <summary>
	/// The ball and its parts: the angel shown after a death, the fire particles, the red glow and
	/// the tutorial's hand marker.
	/// </summary>
	static BallControl Ball ()
	{
		GameObject ball = Place ("Ball", 0, 0.5f);
		ball.AddComponent<Rigidbody2D> ();
		ball.AddComponent<Collider2D> ();
		ball.AddComponent<Animator> ();
		BallControl control = Add<BallControl> (ball);
		control.YangelSize = Place ("YangelSize", 0, 1.5f);
		control.PSFire = Place ("PSFire", 0, 0.5f).AddComponent<ParticleSystem> ();
		control.RedFireBall = Place ("RedFireBall", 0, 0.5f).AddComponent<SpriteRenderer> ();
		control.NavchannyaHand = Place ("NavchannyaHand", 3, 0).transform;
		return control;
	}

	static void SoundPlayer ()
	{
		GameObject player = new GameObject ("Sound");
		player.AddComponent<AudioSource> ();
		Add<Sound> (player).JumpSound = new AudioClip[] { new AudioClip { name = "Jump" } };
	}

	static GameObject Place (string name, float x, float y)
	{
		GameObject placed = new GameObject (name);
		placed.transform.position = new Vector3 (x, y, 0);
		return placed;
	}

	static GameObject Box (string name, float x, float y, float width, float height, bool trigger)
	{
		GameObject placed = Place (name, x, y);
		Collider2D box = placed.AddComponent<Collider2D> ();
		box.size = new Vector2 (width, height);
		box.isTrigger = trigger;
		return placed;
	}

	static T Add<T> (GameObject target) where T : Component, new()
	{
		T script = target.AddComponent<T> ();
		foreach (FieldInfo field in typeof (T).GetFields (BindingFlags.Instance | BindingFlags.Public))
		{
			if (field.GetValue (script) != null)
			{
				continue;
			}
			if (field.FieldType == typeof (Texture2D))
			{
				field.SetValue (script, new Texture2D { name = field.Name });
			}
			if (field.FieldType == typeof (AudioClip))
			{
				field.SetValue (script, new AudioClip { name = field.Name });
			}
			if (field.FieldType == typeof (GUIStyle))
			{
				field.SetValue (script, new GUIStyle { name = field.Name });
			}
		}
		return script;
	}
}
