using UnityEngine;

/// <summary>
/// Size swings between 0 and 1, one per second; the end screens grow their first button with it.
/// </summary>
public class LiveButton : MonoBehaviour
{
	public static float Size;
	bool SizeP;

	void Update ()
	{
		if (SizeP == false)
		{
			Size += Time.deltaTime;
			
			if (Size >= 1f)
			{
				SizeP = true;
			}
		}

		if (SizeP == true)
		{
			Size -= Time.deltaTime;
			
			if (Size <= 0f)
			{
				SizeP = false;
			}
		}
	}
}
