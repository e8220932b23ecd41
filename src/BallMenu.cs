using UnityEngine;

/// <summary>
/// Has no behaviour yet; every method body is empty.
/// </summary>
public class BallMenu : MonoBehaviour
{

		public BallMenu ()
		{
		}

		private void Start ()
		{

		}

		// Update is called once per frame
		void Update ()
		{

		}
}
