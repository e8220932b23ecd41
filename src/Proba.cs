using UnityEngine;

public class Proba : MonoBehaviour
{
	Rigidbody2D myBody;
	public Vector2 movement;
	public float Multi = 1;
	public bool X;
	public bool Y;
	public bool Z;

	void Start () {
		myBody = GetComponent<Rigidbody2D>();
	}

	void Update () {
	}

	void OnTriggerStay2D (Collider2D other) //create function to detect for trigger detection
	{
		X = true;
		Y = true;
		// The force is negated gravity and is not scaled by mass. It cancels gravity only for a
		// body with mass 1 and gravity scale 1.
		myBody.AddForceAtPosition(-Physics2D.gravity * 1, transform.position, ForceMode2D.Force); //add this script to the child object with the collider to make this function react to it
	}
}
