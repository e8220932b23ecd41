using UnityEngine;

/// <summary>
/// YesJump holds while the ball touches something solid; BallControl allows a jump only then.
/// </summary>
public class FallowJump : MonoBehaviour
{
	public static bool YesJump;

	void OnCollisionStay2D (Collision2D col)
	{
		YesJump = true;
	}

	void OnCollisionExit2D (Collision2D col)
	{
		YesJump = false;
	}
}
