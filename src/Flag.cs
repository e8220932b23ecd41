/*
 * Raises a flag once the shared static Saved turns true: a non-Flagg instance resets Saved and
 * records FlagPos at start, while each Flagg instance remembers its own start position.
 */
using UnityEngine;

public class Flag : MonoBehaviour
{
	public static Vector2 FlagPos;
	public static bool Saved;
	public bool Flagg;
	public Vector3 FlagSynPos;
	void Start ()
	{
		if (!Flagg) 
		{
			Saved = false;
			FlagPos = new Vector2 (transform.position.x, transform.position.y);
		}

		if (Flagg) {
			FlagSynPos = new Vector2 (transform.position.x, transform.position.y);
		}

	}

	void Update ()
	{

		if (Flagg) {
			// Rises 2 units per second until 2.5 above the start; the next check snaps any frame's
			// overshoot back to exactly that height.
			if (FlagSynPos.y + 2.5f > transform.position.y && Saved) {
				transform.position = new Vector3 (transform.position.x, transform.position.y + 2 * Time.deltaTime, transform.position.z);
			}
		}

		if (Flagg) {
			if (FlagSynPos.y + 2.5f <= transform.position.y && Saved) {
				transform.position = new Vector3 (transform.position.x, FlagSynPos.y + 2.5f, transform.position.z);
			}
		}
	}

}
