/*
 * Once x passes 11, stores 1 under "History", names Level1 as the next level and loads the Proba
 * scene.
 */
using UnityEngine;

public class History : MonoBehaviour
{
	public float Ball;
	private int One = 0;

	void Start () {

	}

	void Update () {
		Ball = transform.position.x;
		if (transform.position.x > 11)
		{
			One = 1;
			PlayerPrefs.SetInt("History",One);
			LoadLevel.level_Name = "Level1";
			Application.LoadLevel("Proba");
		}
	}

}
