/*
 * Plays game sounds requested through static byte flags: other code sets a flag above zero, and
 * the next Update plays the clip once and clears the flag. While Defeat is true only the button
 * sound plays. Start resets every flag, since static fields keep their values between scenes.
 */
using UnityEngine;

public class Sound: MonoBehaviour
{
	public AudioSource MyAudio;
	public AudioClip StarEnd1;
	public AudioClip StarEnd2;
	public AudioClip StarEnd3;
	public AudioClip ButtonSound;
	public AudioClip TransformationSound;
	public AudioClip StarSound;
	public AudioClip DeathSound;
	public AudioClip DropSound;

	public static byte ControlStarsLevel;
	public static byte ControlButtonClick;
	public static byte JumpUp;
	public static byte ControlWinSound;
	public static byte ControlTransformationSound;
	public static byte ControlStarSound;
	public static byte ControlDeathSound;
	public static byte ControlDropSound;
	
	public AudioClip[] JumpSound;

	public static bool Defeat;
	
	
	// Use this for initialization
	void Start ()
	{
		ControlTransformationSound = 0;
		JumpUp = 0;
		ControlWinSound = 0;
		ControlButtonClick = 0;
		ControlStarsLevel = 0;
		ControlStarSound = 0;
		ControlDeathSound = 0;
		ControlDropSound = 0;

		MyAudio = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Flags set while Defeat is true are not cleared, so they stay pending and play once
		// Defeat is false again.
		if (Defeat == false)
		{
			Star();
			Transformation();
			Jump();
			StarsEnd();
			Drop();
			Death();
		}
		
		
		Buttons();


	}

	void Drop()
	{
		if (ControlDropSound > 0)
		{
			MyAudio.PlayOneShot(DropSound);
			ControlDropSound = 0;
		}
	}
	void Death()
	{
		if (ControlDeathSound > 0)
		{
			MyAudio.PlayOneShot(DeathSound);
			ControlDeathSound = 0;
		}
	}
	void Star()
	{
		if (ControlStarSound > 0)
		{
			MyAudio.PlayOneShot(StarSound);
			ControlStarSound = 0;
		}
	}
	void Transformation()
	{
		if (ControlTransformationSound > 0)
		{
			MyAudio.PlayOneShot(TransformationSound);
			ControlTransformationSound = 0;
		}
	}
	void Jump()
	{
		if (JumpUp > 0)
		{
			// Random.Range with ints excludes the upper bound, so any clip in JumpSound can play;
			// the array needs at least one entry.
			MyAudio.PlayOneShot(JumpSound[Random.Range(0, JumpSound.Length)]);
			JumpUp = 0;
		}
	}
	void Buttons()
	{
		if (ControlButtonClick > 0)
		{
			MyAudio.PlayOneShot(ButtonSound);
			ControlButtonClick = 0;
		}
	}
	void StarsEnd()
	{
		// ControlStarsLevel steps from 0 to 3 so each end-of-level sound plays once and in order;
		// if all three BallControl flags are true in one frame, all three play in that frame.
		if (BallControl.ControlPositionFinish == true && ControlStarsLevel == 0)
		{
			MyAudio.PlayOneShot(StarEnd1);
			ControlStarsLevel = 1;
		}
		if (BallControl.ControlPS1 == true && ControlStarsLevel == 1)
		{
			MyAudio.PlayOneShot(StarEnd2);
			ControlStarsLevel = 2;
		}
		if (BallControl.ControlPS2 == true && ControlStarsLevel == 2)
		{
			MyAudio.PlayOneShot(StarEnd3);
			ControlStarsLevel = 3;
		}
	}
}
