// Stand-in for the Unity engine (UnityEngine), which can't be had here: 2D bodies and box
// colliders. The host in example/ steps the bodies and sends the contact messages.
namespace UnityEngine
{
	public enum ForceMode2D
	{
		Force
	}

	public static class Physics2D
	{
		public static Vector2 gravity = new Vector2 (0, -9.81f);
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1;
		public float gravityScale = 1;
		public bool isKinematic;

		/// <summary>
		/// The forces added since the last physics step.
		/// </summary>
		public Vector2 force;

		public void AddForce (Vector2 force, ForceMode2D mode = ForceMode2D.Force)
		{
			this.force = this.force + force;
		}

		public void AddForceAtPosition (Vector2 force, Vector2 position, ForceMode2D mode = ForceMode2D.Force)
		{
			this.force = this.force + force;
		}
	}

	/// <summary>
	/// A box of the given size, centred on its object.
	/// </summary>
	public class Collider2D : Component
	{
		public Vector2 size = new Vector2 (1, 1);
		public bool isTrigger;
	}

	/// <summary>
	/// A 3D box of the given size, centred on its object.
	/// </summary>
	public class Collider : Component
	{
		public Vector3 size = new Vector3 (1, 1, 1);
		public bool isTrigger;
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}
}
