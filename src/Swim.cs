using UnityEngine;

/// <summary>
/// Sits at the water's surface; BallControl holds paper and wood at Surface.
/// </summary>
public class Swim : MonoBehaviour
{
	public static float Surface;

	void Start ()
	{
		Surface = transform.position.y;
	}
}
