/*
 * Controls a player ball across one 2D level. Start reads saved settings and stars, then applies
 * the current form's physics through TransformationOnStartLevel. Update turns held controls into
 * horizontal velocity, runs the death-and-respawn sequence, and sorts raw touches into a left slot
 * and a right slot. OnGUI reads those slots to set InLeft, InRight, jumps and form choice, and
 * draws the HUD and the pause, victory and defeat screens. Trigger and collision callbacks only
 * raise flags such as water, fire, kill, finish and star, which the next Update and OnGUI act on.
 * Many fields are static, so other scripts share pause, finish, kill and input state with this
 * one.
 */
using UnityEngine;

/// <summary>
/// HeartLevel, StarLevel, BallKill, Finish and Pause are static, so they carry over when a new
/// scene loads. Start resets most of them, but not Pause, which the overlay buttons clear
/// themselves before loading a scene.
/// </summary>
public class BallControl : MonoBehaviour {

	
	/// <summary>
	/// Order matters here: myBody and AnimBall must be fetched before TransformationOnStartLevel
	/// runs, because it writes rigidbody properties and animator bools. In a LevelHistory scene
	/// only audio, the animator and the collider are set up.
	/// </summary>
	void Start () 
	{
		// A kinematic body is not moved by gravity or forces, so the ball stays put while the game
		// setup below is skipped.
		if (LevelHistory)
		{
			myBody = GetComponent<Rigidbody2D> ();
			myBody.isKinematic = true;
		}
		
		// A missing key reads as 0, so sound starts on. Any stored value other than 0 or 1 leaves
		// the listener volume unchanged.
		VolumeOffOn = PlayerPrefs.GetInt ("VolumeOffOn");		
		
		if (VolumeOffOn == 1) 					
		{			
			AudioListener.volume = 0.0f;		
		}		
		
		if (VolumeOffOn == 0) 					
		{			
			AudioListener.volume = 1.0f;		
		}		
		
		if (LevelHistory == false)
		{
			// Navchannya gates which on-screen buttons OnGUI draws and accepts. Level 1 steps it
			// from 0 up to 3 and level 3 raises it to 4, and both levels save it back.
			Navchannya = PlayerPrefs.GetInt ("Navchannya");
			NamberLevelNav = NamberLevel;
			// NXK is the pulse scale for highlighted buttons in the first-level steps. It starts
			// at 1, which is normal size.
			NXK = 1;
			WatherSound = false;
			// Two unlock counters are kept, one for levels up to 15 and one for levels from 16 up.
			// OnTriggerEnter2D only ever raises them.
			OpenLevel16 = PlayerPrefs.GetInt("OpenLevel16");
			OpenLevel = PlayerPrefs.GetInt("OpenLevel");
			// Best star counts are stored per level under keys Star1 to Star30. A level that was
			// never finished reads as 0.
			Star1 = PlayerPrefs.GetInt("Star1");
			Star2 = PlayerPrefs.GetInt("Star2");
			Star3 = PlayerPrefs.GetInt("Star3");
			Star4 = PlayerPrefs.GetInt("Star4");
			Star5 = PlayerPrefs.GetInt("Star5");
			Star6 = PlayerPrefs.GetInt("Star6");
			Star7 = PlayerPrefs.GetInt("Star7");
			Star8 = PlayerPrefs.GetInt("Star8");
			Star9 = PlayerPrefs.GetInt("Star9");
			Star10 = PlayerPrefs.GetInt("Star10");
			Star11 = PlayerPrefs.GetInt("Star11");
			Star12 = PlayerPrefs.GetInt("Star12");
			Star13 = PlayerPrefs.GetInt("Star13");
			Star14 = PlayerPrefs.GetInt("Star14");
			Star15 = PlayerPrefs.GetInt("Star15");
			Star16 = PlayerPrefs.GetInt("Star16");
			Star17 = PlayerPrefs.GetInt("Star17");
			Star18 = PlayerPrefs.GetInt("Star18");
			Star19 = PlayerPrefs.GetInt("Star19");
			Star20 = PlayerPrefs.GetInt("Star20");
			Star21 = PlayerPrefs.GetInt("Star21");
			Star22 = PlayerPrefs.GetInt("Star22");
			Star23 = PlayerPrefs.GetInt("Star23");
			Star24 = PlayerPrefs.GetInt("Star24");
			Star25 = PlayerPrefs.GetInt("Star25");
			Star26 = PlayerPrefs.GetInt("Star26");
			Star27 = PlayerPrefs.GetInt("Star27");
			Star28 = PlayerPrefs.GetInt("Star28");
			Star29 = PlayerPrefs.GetInt("Star29");
			Star30 = PlayerPrefs.GetInt("Star30");

			// Total of all best star counts, shown on the end screens. For example, three finished
			// levels with 3, 2 and 1 stars give a Score of 6.
			Score = Star1 + Star2 + Star3 + Star4 + Star5 + Star6 + Star7 + Star8 + Star9 + Star10 + 
				Star11 + Star12 + Star13 + Star14 + Star15 + Star16 + Star17 + Star18 + Star19 + Star20 + 
					Star21 + Star22 + Star23 + Star24 + Star25 + Star26 + Star27 + Star28 + Star29 + Star30;
					
			
			
			
			// Clearing Fallow lets the water-surface snap in OnTriggerStay2D start over.
			Fallow = false;
			// BallTypeNaw is the form actually applied and BallType is the one requested. Update
			// applies a change and takes one BallKilkist charge only when the two differ.
			BallTypeNaw = BallType;

			myBody = GetComponent<Rigidbody2D> ();
			
			// Three hearts per level. Each KillBall method takes one, and Update declares defeat
			// once none remain and the rise after death has run out.
			HeartLevel = 3;
			StarLevel = 0;

			Finish = false;

			// End-screen animation values start at zero. The panel then slides in from above, and
			// each star starts its shrink from a fresh size.
			CPF = 0;
			CPS1 = 0;
			CPS2 = 0;
			CPS3 = 0;

			ControlPS1 = false;
			ControlPS2 = false;
			ControlPositionFinish = false;

			CZL = 0;
		}
		
		// AnimBall is needed in both modes, so it is fetched outside the LevelHistory checks.
		AnimBall = GetComponent<Animator> ();
		
		if (LevelHistory == false)
		{
			Defeat = false;
			Sound.Defeat = false;
			Kill = 0;
			
			// This is the first respawn point. Touching a checkpoint replaces it with
			// Flag.FlagPos.
			PositionBallSave = myBody.transform.position;
			
			BallKill = false;			
			
			// YangelSize is shown only while a dead ball rises, so it starts at zero scale.
			YangelSize.transform.localScale = new Vector3 (0, 0, 0);

			// Applies the physics of the form set in the inspector. The animator bools follow it.
			TransformationOnStartLevel ();
		}
		
		if (LevelHistory == false)
		{
			// The fire effect starts off. PSViod raises it only while PSFireBool is set.
			PSFire.emissionRate = 0;	
			PSFireBool = false;
			Davka = false;
		}


		// While Navchannya is below 4 the hand object sits at y 0. On level 3, Update moves it to
		// y 20 and shrinks it to zero once the value reaches 4.
		if (Navchannya < 4)
		{
			NavchannyaHand.position = new Vector3 (NavchannyaHand.position.x, 0, NavchannyaHand.position.z);
		}

		// The death sequence turns the collider into a trigger, so every start and respawn makes
		// it solid again.
		transform.GetComponent<Collider2D> ().isTrigger = false;
	}
	
	/// <summary>
	/// Sets speed cap, jump force, gravity scale, mass and one animator bool for the form in
	/// BallType. Form 1 gets Speed 3, jump 700, gravity 1 and mass 1. Form 2 gets Speed 5, jump
	/// 3500, gravity 2 and mass 5. Form 3 gets Speed 2, no jump, gravity 3 and mass 10. Any other
	/// BallType leaves the body as it was.
	/// </summary>
	void TransformationOnStartLevel()
	{
		if (BallType == 1)
		{
			Speed = 3.0f;		
			myBody.gravityScale = 1f;
			jumpHeight = 700f;
			
			myBody.mass = 1f;
			
			AnimBall.SetBool ("BallPaper", true);
			AnimBall.SetBool ("BallWood", false);
			AnimBall.SetBool ("BallMetal", false);
			
			// The form's gravity scale is kept here because water sets gravity to 0 and the exit
			// handlers restore it from this copy.
			GravityScalNaw = myBody.gravityScale;
			
			// Heat rate used by PSViod. It is fixed from this frame's deltaTime. At 0.02 it is 20
			// per frame for form 1, so heat passes 0.5 in a single frame and the ball dies at
			// once. Form 2 gets 0.02 and needs 25 frames, and form 3 gets 0.002.
			RedFireX = 1000 * Time.deltaTime;

			Sound.ControlTransformationSound = 1;

			// Entering level 3 as form 1 moves Navchannya to 4 and saves it. Update and OnGUI need
			// that value to hide the hand and draw the level 3 controls.
			if (NamberLevel == 3 && Navchannya < 4)
			{
				Navchannya = 4;
				PlayerPrefs.SetInt("Navchannya", Navchannya);
			}
		}
		
		if (BallType == 2)
		{
			Speed = 5.0f;

			jumpHeight = 3500f;
			myBody.gravityScale =  2f;
			
			myBody.mass = 5f;
			
			AnimBall.SetBool ("BallPaper", false);
			AnimBall.SetBool ("BallWood", true);
			AnimBall.SetBool ("BallMetal", false);
			
			GravityScalNaw = myBody.gravityScale;
			
			RedFireX = 1.0f * Time.deltaTime;

			Sound.ControlTransformationSound = 1;
		}
		
		if (BallType == 3)
		{
			Speed = 2.0f;
			// With jumpHeight 0 a jump would add no force, and OnGUI also hides the jump button
			// while BallType is 3.
			jumpHeight = 0f;

			myBody.mass = 10f;
			myBody.gravityScale = 3f;
			
			AnimBall.SetBool ("BallPaper", false);
			AnimBall.SetBool ("BallWood", false);
			AnimBall.SetBool ("BallMetal", true);
			
			GravityScalNaw = myBody.gravityScale;
			
			RedFireX = 0.1f * Time.deltaTime;

			Sound.ControlTransformationSound = 1;
		}
		
		GravitySkaleKontrol = myBody.gravityScale;
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (LevelHistory == false)
		{
			// At step 3 of level 1 the counter is saved every frame, so that progress survives a
			// restart.
			if (NamberLevel == 1 && Navchannya == 3)
			{
				PlayerPrefs.SetInt("Navchannya", Navchannya);
			}

			// Once set, WatherSound stays true for the rest of the level; only Start clears it.
			if (transform.position.x > -41)
			{
				WatherSound = true;
			}

			if (NamberLevel == 3)
			{
				if (Navchannya < 4)
				{
					NavchannyaHand.position = new Vector3 (NavchannyaHand.position.x, 0, NavchannyaHand.position.z);
				}
				else
				{
					NavchannyaHand.position = new Vector3 (NavchannyaHand.position.x, 20, NavchannyaHand.position.z);
					NavchannyaHand.localScale = new Vector3 (0, 0, 0);
				}
			}

			// Defeat needs both no hearts and PositionKill at or below zero, so the last death
			// still plays its rise first. KillBall3 without Davka sets PositionKill to 0, which
			// gives an immediate defeat.
			if (HeartLevel <= 0 && PositionKill <= 0)
			{
				Defeat = true;
				Sound.Defeat = true;
			}

			// Form 2 burns out here once its heat reaches 0.5 while still in fire. Form 1 dies
			// inside PSViod, and form 3 is never killed by heat.
			if (PSFireBool == true && BallTypeNaw == 2 && RedFireBallColor >= 0.5f)
			{
				KillBall2 ();
			}


			// Jump cooldown, counted in Update frames. Jump sets it to 500·deltaTime, about 10
			// frames at 0.02, and OnGUI refuses to jump until it drops below 1.
			if (JumpControl > 0)
			{
				JumpControl -= 1;
			}


			// Screen size is cached in statics so every Rect in OnGUI scales from the current
			// resolution.
			X = Screen.width;
			Y = Screen.height;

			if (BallKill == false && Finish == false)
			{

				// Horizontal control rewrites only the x of the body's velocity. SpeedNaw steps
				// 0.3 per frame toward ±Speed. For form 1 from rest holding right, it goes 0.3,
				// 0.6 and so on up to 3.0 in ten frames. If something pushes the ball past 3.3, it
				// is set back to 3.
				movement = myBody.velocity;
				
				if (InLeft == true || InRight == true)
				{
					// When the held direction differs from the last one recorded in InLC and InRC,
					// SpeedNaw restarts from the body's real x velocity rather than from a stale
					// ramp value.
					if (InRight == true && InLC == true)
					{
						SpeedNaw = movement.x;
					}
					
					if (InLeft == true && InRC == true)
					{
						SpeedNaw = movement.x;
					}
					
					if (InLeft == true)
					{
						InLC = true;
						InRC = false;
						
						if (SpeedNaw > -Speed)
						{
							SpeedNaw = SpeedNaw - 0.3f;
						}
						
						else if (movement.x < -Speed - 0.3f)
						{
							SpeedNaw = -Speed;
						}
					}
					
					if (InRight == true)
					{
						InRC = true;
						InLC = false;
						
						if (SpeedNaw < Speed)
						{
							SpeedNaw = SpeedNaw + 0.3f;
						}
						
						else if (movement.x > Speed + 0.3f)
						{
							SpeedNaw = Speed;
						}
					}
					
					if (InRight == true && InLC == true)
					{
						SpeedNaw = movement.x;
					}
					
					// With both directions held, the left step and then the right step leave InRC
					// set. This restores the real x velocity, so the two presses cancel out and
					// velocity is left as physics made it.
					if (InLeft == true && InRC == true)
					{
						SpeedNaw = movement.x;
					}
					
					movement.x = SpeedNaw;
					
					myBody.velocity = movement;
					
				}
				
				else
				{
					// With nothing held, SpeedNaw tracks the real velocity so the next press ramps
					// from the current motion.
					SpeedNaw = movement.x;
				}
				
				
			}
			
			// While dead, the collider is a trigger and gravity is slightly negative, so the body
			// floats up through the level. PositionKill counts down one per frame while the ball
			// is below y 5.5, with YangelSize shown. When it runs out or the ball passes 5.5, a
			// remaining heart respawns the ball.
			if (BallKill == true)
			{

				PSFire.emissionRate = 0;	
				RedFireBallColor = 0;

				transform.GetComponent<Collider2D> ().isTrigger = true;

				myBody.gravityScale = -0.1f;
				
				if (PositionKill > 0)
				{
					if (transform.position.y < 5.5f)
					{
						PositionKill -= 1;
						YangelSize.transform.localScale = new Vector3 (1, 1, 1);
					}
					else
					{
						if (HeartLevel > 0)
						{
							// Respawn at the last saved point. KillSave stays true for the
							// animator until the next KillBall resets it.
							transform.position = PositionBallSave;						
							BallKill = false;

							AnimBall.SetBool ("KillSave", true);

							YangelSize.transform.localScale = new Vector3 (0, 0, 0);

							transform.GetComponent<Collider2D> ().isTrigger = false;

							// Reapplying the form replaces the -0.1 gravity used for the rise with
							// the form's own value.
							TransformationOnStartLevel ();
						}
					}
				}
				else
				{
					if (HeartLevel > 0)
					{
						transform.position = PositionBallSave;						
						BallKill = false;

						AnimBall.SetBool ("KillSave", true);

						YangelSize.transform.localScale = new Vector3 (0, 0, 0);

						transform.GetComponent<Collider2D> ().isTrigger = false;

						TransformationOnStartLevel ();
					}
				}
				
				
			}
			
			// Keys ask for a form only while changes remain, as the touch menu opens only then;
			// otherwise a respawn would apply the unpaid form.
			if (BallKill == false && Finish == false && Defeat == false && Pause == false && BallKilkist > 0)
			{
				if (Input.GetKey (KeyCode.LeftArrow))
				{
					BallType = 1;
				}
				if (Input.GetKey (KeyCode.UpArrow))
				{
					BallType = 2;
				}
				if (Input.GetKey (KeyCode.RightArrow))
				{
					BallType = 3;
				}
				
				// This is also where a choice made on the touch menu in OnGUI takes effect. Once
				// the menu closes, TransformBool is false and a differing BallType is applied.
				// Reselecting the applied form costs nothing.
				if (TransformBool == false && BallTypeNaw != BallType && BallKilkist > 0)
				{
					TransformationOnStartLevel ();
					BallTypeNaw = BallType;
					
					BallKilkist--;
				}
			}

			// KillBall sets Kill to 2, so the animator's Kill bool is cleared on the third Update
			// after a death.
			if (Kill == 0)
			{
				AnimBall.SetBool ("Kill",false);
			}
			
			if (Kill > 0)
			{
				Kill--;
			}
			
			// OnGUI sets timeScale back to 1 on each pass while not paused. Update re-freezes it
			// every frame while Pause holds.
			if (Pause == true)
			{
				Time.timeScale = 0;
			}
			
			// Static copy of the velocity; OnTriggerStay2D uses its y as the speed for settling
			// onto the water surface.
			movement = myBody.velocity;
			
			positionBall = new Vector2(this.transform.position.x, this.transform.position.y);
		}
		
		// Both slots reset every frame to an off-screen point, so a lifted finger stops counting.
		// The point (-10, -10) fails every button rectangle in OnGUI.
		Touch1 = new Vector2 (-10, -10);
		Touch2 = new Vector2 (-10, -10);
		
		if (LevelHistory == false)
		{
			
			if (Finish == false && Pause == false && Defeat == false && BallKill == false)
			{				
				T1 = Touch1;
				T2 = Touch2;
				
				if (Input.touchCount == 1)
				{
					// Touch y counts up from the bottom while GUI Rects count down from the top,
					// so y is flipped as Y minus the touch y.
					T1 = new Vector2 (Input.GetTouch(0).position.x, Y - Input.GetTouch(0).position.y);
				}
				
				if (Input.touchCount > 1)
				{
					T1 = new Vector2 (Input.GetTouch(0).position.x, Y - Input.GetTouch(0).position.y);
					T2 = new Vector2 (Input.GetTouch(1).position.x, Y - Input.GetTouch(1).position.y);
				}
				
				// With the menu closed, a lone touch goes to Touch1 if it is in the left half and
				// to Touch2 otherwise. With two touches, the second is taken to be on the other
				// side. On a 1920-wide screen, touches at x 1500 and 300 give Touch1 x 300 and
				// Touch2 x 1500.
				if (TransformBool == false)
				{
					if (Input.touchCount == 1 && T1.x >= X / 2)
					{
						Touch2 = T1;
					}
					
					if (Input.touchCount == 1 && T1.x < X / 2)
					{
						Touch1 = T1;
					}
					
					if (Input.touchCount > 1 && T1.x >= X / 2)
					{
						Touch1 = T2;
						Touch2 = T1;
					}
					
					if (Input.touchCount > 1 && T1.x < X / 2)
					{
						Touch1 = T1;
						Touch2 = T2;
					}
				}
				
				// With the menu open, Touch2 follows the rightmost of two fingers, and
				// ControlTouch2 remembers where it was. When one finger lifts, the remaining
				// finger keeps steering only if it is at or right of that spot. Otherwise Touch2
				// goes to -20, and OnGUI closes the menu.
				if (TransformBool == true)
				{

					if (Input.touchCount > 1 && T1.x < T2.x)
					{
						Touch2 = T2;
					}
					
					if (Input.touchCount > 1 && T1.x >= T2.x)
					{
						Touch2 = T1;
					}

					ControlTouch2Bool = true;
					
					if (Touch2.x > 0 && Input.touchCount > 1)
					{
						ControlTouch2 = Touch2;
					}

					if (Input.touchCount == 1 && ControlTouch2.x <= T1.x && ControlTouch2Bool == true)
					{
						// After this reset ControlTouch2.x is -20, which is at or left of any
						// touch, so the same single finger keeps control on later frames.
						ControlTouch2 = new Vector2(-20, -20);
						Touch2 = T1;
						ControlTouch2Bool = true;
					}

					else if (Input.touchCount == 1)
					{
						Touch2 = new Vector2(-20, -20);
						ControlTouch2Bool = false;
					}

				}

				// No fingers left clears the remembered position, so a fresh single touch is
				// always accepted.
				if (Input.touchCount == 0)
				{
					ControlTouch2 = new Vector2(-20, -20);
				}

				if (Input.touchCount > 1)
				{
					ControlTouch2Bool = true;
				}

			}

		}
		
		MousePosition.x = Input.mousePosition.x;
		MousePosition.y = Y - Input.mousePosition.y;

		if (Vidlik > 0)
		{
			Vidlik--;
		}

		if (Vidlik == 0)
		{
			Vidlik--;
		}

		// The ball sits at z 5 while in water and at -5 otherwise. Which one draws in front
		// depends on objects placed between those depths.
		if (Water == true)
		{
			transform.position = new Vector3 (transform.position.x, transform.position.y, 5);
		}

		else
		{
			transform.position = new Vector3 (transform.position.x, transform.position.y, -5);
		}

		// Heat is updated after input and death handling, so a death this frame has already zeroed
		// the effect.
		PSViod ();
	}
	
	/// <summary>
	/// OnGUI is called for each GUI event, at least a layout and a repaint pass per frame. The
	/// button checks, jump countdown and deltaTime counters in it can therefore run more than once
	/// per frame.
	/// </summary>
	void OnGUI()
	{
		if (LevelHistory == false)
		{
			
			if (Pause == false && Finish == false && Defeat == false && VKl == false)
			{				
				// Sizes derive from screen height. On a 1080-high screen the pause button is about
				// 154 px square and sits 21.6 px in from the top-right corner. Escape also pauses.
				if (GUI.Button (new Rect (X - Y / 7f - Y / 50, Y - Y + Y / 50, Y / 7f, Y / 7f), "", ButtonPause) || Input.GetKey (KeyCode.Escape))
				{
					Sound.ControlButtonClick = 1;
					Pause = true;
					// BallTypeNaw is not touched here; BigAdv is set to 2 whenever an overlay
					// opens and back to 0 by the buttons that leave it.
					AdmobTestUI.BigAdv = 2;
				}
				
				// Stars fill from the rightmost slot leftward, spaced Y/9 apart; slot n is lit
				// when StarLevel is at least n.
				if (StarLevel > 0)
				{
					GUI.DrawTexture (new Rect (X - Y / 3.5f, Y - Y + Y / 50, Y / 10f, Y / 10f), StarTextureOn);				
				}
				
				else
				{
					GUI.DrawTexture (new Rect (X - Y / 3.5f, Y - Y + Y / 50, Y / 10f, Y / 10f), StarTextureOff);	
				}
				
				if (StarLevel > 1)
				{
					GUI.DrawTexture (new Rect (X - Y / 3.5f - Y / 9, Y - Y + Y / 50, Y / 10f, Y / 10f), StarTextureOn);				
				}
				
				else
				{
					GUI.DrawTexture (new Rect (X - Y / 3.5f - Y / 9, Y - Y + Y / 50, Y / 10f, Y / 10f), StarTextureOff);	
				}
				
				if (StarLevel > 2)
				{
					GUI.DrawTexture (new Rect (X - Y / 3.5f - Y / 9 - Y / 9, Y - Y + Y / 50, Y / 10f, Y / 10f), StarTextureOn);				
				}
				
				else
				{
					GUI.DrawTexture (new Rect (X - Y / 3.5f - Y / 9 - Y / 9, Y - Y + Y / 50, Y / 10f, Y / 10f), StarTextureOff);	
				}
				
				// Hearts fill from the left edge in Y/9 steps, lit while HeartLevel is at least 1,
				// 2 and 3.
				if (HeartLevel < 1)
				{
					GUI.DrawTexture (new Rect (X - X + Y / 50, Y - Y + Y / 50, Y / 10f, Y / 10f), HeartTextureOff);
				}
				
				else
				{
					GUI.DrawTexture (new Rect (X - X + Y / 50, Y - Y + Y / 50, Y / 10f, Y / 10f), HeartTextureOn);
				}
				
				if (HeartLevel < 2)
				{
					GUI.DrawTexture (new Rect (X - X + Y / 50 + Y / 9, Y - Y + Y / 50, Y / 10f, Y / 10f), HeartTextureOff);
				}
				
				else
				{
					GUI.DrawTexture (new Rect (X - X + Y / 50 + Y / 9, Y - Y + Y / 50, Y / 10f, Y / 10f), HeartTextureOn);
				}
				
				if (HeartLevel < 3)
				{
					GUI.DrawTexture (new Rect (X - X + Y / 50 + Y / 9 + Y / 9, Y - Y + Y / 50, Y / 10f, Y / 10f), HeartTextureOff);
				}
				
				else
				{
					GUI.DrawTexture (new Rect (X - X + Y / 50 + Y / 9 + Y / 9, Y - Y + Y / 50, Y / 10f, Y / 10f), HeartTextureOn);
				}

				BallKilkistStyle.fontSize = Screen.height / 12;
				
				
				GUI.DrawTexture (new Rect (X - X / 2 - Y / 12, Y - Y + Y / 50, Y / 6, Y / 6), BallTransformerTexture);				
				// The number over the transformer icon is the count of form changes left.
				GUI.Label (new Rect (X - X / 2 - Y / 12, Y - Y + Y / 50, Y / 6, Y / 6), "" + BallKilkist , BallKilkistStyle);
			}

			if (LevelHistory == false)
			{
				if (Pause == false && BallKill == false)
				{
					// Restored on every pass, so the menu's 0.1 slow motion lasts only while the
					// menu block below re-applies it.
					Time.timeScale = 1;
				}
				
				// Opens the form menu when Touch2 lands on the transform button and a charge
				// remains. The button spans X - Y/1.5 to X - Y/1.5 + Y/3 across and the bottom
				// third of the screen. On 1920×1080 that is x 1200 to 1560 and y above 720.
				if (Touch2.x > X - Y / 1.5f && Touch2.y > Y - Y / 3.0f && Touch2.x < X - Y / 1.5f + Y / 3.0f && Touch2.y < Y && TransformBool == false && BallKilkist > 0)
				{
					TransformBool = true;
					TransGradient = false;
				}
				
				if (Touch2.y > 0 && TransformBool == true)
				{
					Time.timeScale = 0.1f;
					
					TG1 = true;
					TG = false;					
					
					// The menu backdrop is held at full size while open; the close animation
					// driven by TG starts from this value.
					KoefGradient = 1f;


					VyborDark = true;
					
					// The form follows where Touch2 is relative to the transform button. Left of
					// it chooses form 1, anywhere in the top two thirds chooses form 2, and right
					// of it chooses form 3. The form already applied is drawn turned off with the
					// TransformPain texture.
					if (Touch2.x < X - Y / 1.5f && Touch2.y > Y - Y / 3.0f)
					{
						BallType = 1;
						
						if (BallTypeNaw > 1)
						{
							GUI.DrawTexture (new Rect (X - Y / 1.5f + Y / 6 - Y * 1 * 1.3f / 2, Y - Y * 1 * 1.3f / 2 - Y / 6, Y * 1 * 1.3f, Y * 1 * 1.3f), VyborPaper);
							
							PaperButton = PaperOn;
							TransformButtonTexture = TransformLeft;
							
							// A highlighted choice is drawn at Y/5 instead of Y/6, shifted so it
							// stays near its resting place.
							TL.x = X - Y / 1.5f - Y / 5.5f;
							TL.y = Y - Y / 3.0f + Y / 6 - Y / 10;
							TL.z = Y / 5.0f;
							TL.w = Y / 5.0f;

							VyborDark = false;

							BallType = 1;
						}
						
						else
						{
							PaperButton = PaperTurnOff;
							TransformButtonTexture = TransformPain;
						}
					}
					
					else
					{
						if (BallTypeNaw > 1)
						{						
							PaperButton = PaperOff;
						}
						
						else
						{
							PaperButton = PaperTurnOff;
						}
						
						TL.x = X - Y / 1.5f - Y / 6;
						TL.y = Y - Y / 3.0f + Y / 12;
						TL.z = Y / 6.0f;
						TL.w = Y / 6.0f;
					}
					
					if (Touch2.y <= Y - Y / 3.0f && Touch2.y > -10)
					{
						BallType = 2;
						
						if (BallTypeNaw != 2)
						{
							GUI.DrawTexture (new Rect (X - Y / 1.5f + Y / 6 - Y * 1 * 1.3f / 2, Y - Y * 1 * 1.3f / 2 - Y / 6, Y * 1 * 1.3f, Y * 1 * 1.3f), VyborWood);
							
							WoodButton = WoodOn;
							TransformButtonTexture = TransformUp;
							
							TU.x = X - Y / 1.5f + Y / 6 - Y / 10;
							TU.y = Y - Y / 3.0f - Y / 5.5f;
							TU.z = Y / 5.0f;
							TU.w = Y / 5.0f;

							VyborDark = false;
							BallType = 2;
						}
						
						else
						{						
							WoodButton = WoodTurnOff;
							TransformButtonTexture = TransformPain;
						}
					}
					
					else
					{
						if (BallTypeNaw != 2)
						{						
							WoodButton = WoodOff;
						}
						
						else
						{						
							WoodButton = WoodTurnOff;
						}
						
						TU.x = X - Y / 1.5f + Y / 12;
						TU.y = Y - Y / 3.0f - Y / 6;
						TU.z = Y / 6.0f;
						TU.w = Y / 6.0f;
					}
					
					if (Touch2.x > X - Y / 1.5f + Y / 3.0f && Touch2.y > Y - Y / 3.0f)
					{
						BallType = 3;
						
						if (BallTypeNaw != 3)
						{
							GUI.DrawTexture (new Rect (X - Y / 1.5f + Y / 6 - Y * 1 * 1.3f / 2, Y - Y * 1 * 1.3f / 2 - Y / 6, Y * 1 * 1.3f, Y * 1 * 1.3f), VyborMetal);
							
							MetalButton = MetalOn;
							TransformButtonTexture = TransformRight;
							
							TR.x = X - Y / 1.5f + Y / 3.0f - Y / 10 + Y / 12;
							TR.y = Y - Y / 3.0f + Y / 6 - Y / 10;
							TR.z = Y / 5.0f;
							TR.w = Y / 5.0f;

							VyborDark = false;

							BallType = 3;
						}
						
						else
						{						
							MetalButton = MetalTurnOff;
							TransformButtonTexture = TransformPain;
						}
					}
					
					else
					{
						if (BallTypeNaw != 3)
						{						
							MetalButton = MetalOff;
						}
						
						else
						{						
							MetalButton = MetalTurnOff;
						}
						
						TR.x = X - Y / 1.5f + Y / 3.0f;
						TR.y = Y - Y / 3.0f + Y / 12;
						TR.z = Y / 6.0f;
						TR.w = Y / 6.0f;
					}
					
					
					// Over the button itself the choice reverts to the applied form, so releasing
					// there cancels without spending a charge.
					if (Touch2.x >= X - Y / 1.5f && Touch2.x <= X - Y / 1.5f + Y / 3.0f && Touch2.y > Y - Y / 3.0f)
					{
						TransformButtonTexture = TransformPain;
						
						BallType = BallTypeNaw;
					}
					
					// The plain dark overlay is drawn only when no new form is highlighted.
					if (VyborDark == true)
					{
						GUI.DrawTexture (new Rect (X - Y / 1.5f + Y / 6 - Y * 1 * 1.3f / 2, Y - Y * 1 * 1.3f / 2 - Y / 6, Y * 1 * 1.3f, Y * 1 * 1.3f), Vybor);
					}

					GUI.DrawTexture (new Rect (X - Y / 1.5f, Y - Y / 3.0f, Y / 3.0f, Y / 3.0f), TransformButtonTexture);					
				}
				
				
				else
				{
					// Menu closes once Touch2 is no longer on screen. TG1 turns into TG once,
					// which starts a single close animation.
					TransformBool = false;
					
					if (TG1 == true)
					{
						TG = true;
						TG1 = false;
					}
					
				}
				
				if (TransformBool == false && BallKill == false && Pause == false && Finish == false && Defeat == false)
				{
					// The transform button is hidden once no charges remain, and a touch there
					// then cannot open the menu.
					if (BallKilkist > 0)
					{
						GUI.DrawTexture (new Rect (X - Y / 1.5f, Y - Y / 3.0f, Y / 3.0f, Y / 3.0f), TransformOff);
					}
					
					// The left control needs Navchannya at least 1 and, on level 3, above 3. On
					// level 1 it is refused at steps 0 and 2, so only the button for the current
					// step responds.
					if (Navchannya >= 1)
					{
						if (NamberLevel != 3 || (NamberLevel == 3 && Navchannya > 3))
						{
							if ((Input.GetKey (KeyCode.A) || (Touch1.x > X - X && Touch1.y > Y - Y / 3.0f && Touch1.x < X - X + Y / 3.0f && Touch1.y < Y))
							    && (NamberLevel != 1 || (NamberLevel == 1 && Navchannya != 0 && Navchannya != 2))) 
							{					
								GUI.DrawTexture (new Rect (X - X, Y - Y / 3.0f, Y / 3.0f, Y / 3.0f), LeftOn);
							
								InLeft = true;
							}
							else
							{
								if (NamberLevel == 1 && Navchannya == 1)
								{
									// Pulsing version of the button, scaled by NXK about its own
									// centre. With Y 1080 and NXK 1.3, the side is 468 instead of
									// 360 and the corner moves 54 px left and up.
									GUI.DrawTexture (new Rect (X - X - (Y / 6) * NXK + Y / 6, Y - Y / 3.0f + Y / 6 - Y / 6 * NXK, Y / 3.0f * NXK, Y / 3.0f * NXK), LeftOff);
								}
								else
								{
									GUI.DrawTexture (new Rect (X - X , Y - Y / 3.0f, Y / 3.0f, Y / 3.0f), LeftOff);
								}
								
								// Releasing left after pressing it at step 1 of level 1 advances
								// to step 2. Right does the same from step 0 to 1.
								if (InLeft == true && NamberLevel == 1 && Navchannya == 1)
								{
									Navchannya = 2;
								}
								
								// InLeft and InRight are set here and read by the next Update, so
								// movement responds one frame after the press is seen.
								InLeft = false;
							}
						}
					}
					
					if (Navchannya >= 0)
					{
						if (NamberLevel != 3 || (NamberLevel == 3 && Navchannya > 3))
						{
							if ((Input.GetKey (KeyCode.D) || (Touch1.x > X - X + Y / 3.0f && Touch1.y > Y - Y / 3.0f && Touch1.x < X - X + Y / 3.0f + Y / 3.0f && Touch1.y < Y))
							    && (NamberLevel != 1 || (NamberLevel == 1 && Navchannya != 1 && Navchannya != 2)))
							{					
								GUI.DrawTexture (new Rect (X - X + Y / 3.0f, Y - Y / 3.0f, Y / 3.0f, Y / 3.0f), RightOn);
							
								InRight = true;
							}			
							
							else
							{
								if (NamberLevel == 1 && Navchannya == 0)
								{
									GUI.DrawTexture (new Rect (X - X + Y / 3.0f - (Y / 6) * NXK + Y / 6, Y - Y / 3.0f + Y / 6 - Y / 6 * NXK, Y / 3.0f * NXK, Y / 3.0f * NXK), RightOff);
								}
								else
								{
									GUI.DrawTexture (new Rect (X - X + Y / 3.0f, Y - Y / 3.0f, Y / 3.0f, Y / 3.0f), RightOff);
								}
								
								if (InRight == true && NamberLevel == 1 && Navchannya == 0)
								{
									Navchannya = 1;
								}
								
								InRight = false;
							}
						}
						
					}
					
					if (Navchannya > 1)
					{
						
						if (NamberLevel != 3 || (NamberLevel == 3 && Navchannya > 3))
						{
							// BallType is the requested form, so the jump button disappears as
							// soon as form 3 is chosen.
							if (BallType != 3)
							{
								
								// A jump needs the cooldown below 1, FallowJump.YesJump true, and
								// the level 1 step past right and left.
								if ((Input.GetKey (KeyCode.W) || Input.GetKey(KeyCode.Space) || (Touch2.x > X - Y / 3.0f && Touch2.y > Y - Y / 3.0f && Touch2.x < X && Touch2.y < Y))
								    && JumpControl < 1 && FallowJump.YesJump == true
								    && (NamberLevel != 1 || (NamberLevel == 1 && Navchannya != 1 && Navchannya != 0))) 
								{					
									// JC delays the first jump of a press. It is reset to
									// 100·deltaTime, which is 2 at deltaTime 0.02, whenever the
									// control is not held, so the third accepted pass jumps. While
									// held, JC stays at 0, so the ball jumps again each time the
									// cooldown ends.
									if (JC > 0)
									{
										JC--;
									}
								
									else
									{
										Jump ();
									}
								}

								else
								{
									JC = 100 * Time.deltaTime;
								}
								
								if ((Input.GetKey (KeyCode.W) || Input.GetKey(KeyCode.Space) || (Touch2.x > X - Y / 3.0f && Touch2.y > Y - Y / 3.0f && Touch2.x < X && Touch2.y < Y))
								    && (NamberLevel != 1 || (NamberLevel == 1 && Navchannya != 1 && Navchannya != 0))) 
								{					
									GUI.DrawTexture (new Rect (X - Y / 3.0f, Y - Y / 3.0f, Y / 3.0f, Y / 3.0f), UpOn);
									
									// Pressing jump at step 2 of level 1 moves to step 3, which
									// Update then saves.
									if (NamberLevel == 1 && Navchannya == 2)
									{
										Navchannya = 3;
									}
								}
								
								else
								{
									if (NamberLevel == 1 && Navchannya == 2)
									{
										GUI.DrawTexture (new Rect (X - Y / 3.0f - (Y / 6) * NXK + Y / 6, Y - Y / 3.0f + Y / 6 - Y / 6 * NXK, Y / 3.0f * NXK, Y / 3.0f * NXK), UpOff);
									}
									else
									{
										GUI.DrawTexture (new Rect (X - Y / 3.0f, Y - Y / 3.0f, Y / 3.0f, Y / 3.0f), UpOff);
									}
								}
								
							}	
						}
					}
				}
				
				// While level 1 steps remain, NXK swings between 1 and 1.3, moving 0.25·deltaTime
				// per pass.
				if (NamberLevel == 1 && Navchannya <= 3)
				{
					if (NXKP == false)
					{
						NXK += 0.25f * Time.deltaTime;
						
						if (NXK >= 1.3f)
						{
							NXKP = true;
						}
					}

					if (NXKP == true)
					{
						NXK -= 0.25f * Time.deltaTime;
						
						if (NXK <= 1f)
						{
							NXKP = false;
						}
					}
				}
				
				// The close animation grows the backdrop when a new form was picked and shrinks it
				// on cancel. It changes by 3·deltaTime per pass and stops once the scale leaves
				// the range 0 to 5.
				if (TG == true)
				{
					if (TransformButtonTexture != TransformPain)
					{
						TransGradient = true;
					}
					else
					{
						TransGradient = false;
					}
					if (TransGradient == false)
					{
						KoefGradient -= 3 * Time.deltaTime;
					}
					
					if (TransGradient)
					{
						KoefGradient += 3 * Time.deltaTime;
					}
					
					if (KoefGradient > 5 || KoefGradient < 0)
					{
						TG = false;
					}
					
					GUI.DrawTexture (new Rect (X - Y / 1.5f + Y / 6 - Y * KoefGradient * 1.3f / 2, Y - Y * KoefGradient * 1.3f / 2 - Y / 6, Y * KoefGradient * 1.3f, Y * KoefGradient * 1.3f), TransformBackGraund);					
				}

				// The three choice buttons use the rectangles picked above, packed as x, y, width
				// and height in TL, TU and TR.
				if (TransformBool)
				{
					GUI.DrawTexture (new Rect (TR.x, TR.y, TR.z, TR.w), MetalButton);					
					
					GUI.DrawTexture (new Rect (TU.x, TU.y, TU.z, TU.w), WoodButton);					
					
					GUI.DrawTexture (new Rect (TL.x, TL.y, TL.z, TL.w), PaperButton);					
					
					GUI.DrawTexture (new Rect (X - Y / 1.5f + Y / 6 - Y * 1 * 1.3f / 2, Y - Y * 1 * 1.3f / 2 - Y / 6, Y * 1 * 1.3f, Y * 1 * 1.3f), TransformBackGraund);					
				}
				
			}
			if (Finish == true && Defeat == false)
			{
				AdmobTestUI.BigAdv = 2;

				// The victory panel is drawn in a group offset by -Y + CPF. Growing CPF by
				// Y·deltaTime slides it down until CPF reaches Y, which marks the panel as in
				// place.
				if (CPF < Y)
				{
					CPF += Y * Time.deltaTime;
				}
				
				else
				{
					CPF = Y;
					ControlPositionFinish = true;
				}
				
				// Stars land one after another: each starts large and shrinks to Y, and its flag
				// lets the next one begin. For Y 1080, CPS1 starts at 4320, so the first star is
				// drawn 864 px wide shrinking to 216. The exact CPS1 == Y test works because the
				// else branch sets it to exactly Y.
				if (ControlPositionFinish == true && StarLevel > 0)
				{
					if (CPS1 == 0)
					{
						CPS1 =Y * 4;
					}
					
					if (CPS1 > Y)
					{
						CPS1 -= 4 * Y * Time.deltaTime;
					}
					else
					{
						CPS1 = Y;
					}
					
					if (CPS1 == Y)
					{
						ControlPS1 = true;
					}
				}
				
				if(ControlPS1 == true && StarLevel > 1)
				{
					if (CPS2 == 0)
					{
						CPS2 =Y * 6;
					}
					
					if (CPS2 > Y)
					{
						CPS2 -= 6 * Y * Time.deltaTime;
					}
					else
					{
						CPS2 = Y;
					}
					
					if (CPS2 == Y)
					{
						ControlPS2 = true;
					}
				}
				
				if (ControlPS2 == true && StarLevel > 2)
				{
					if (CPS3 == 0)
					{
						CPS3 =Y * 4;
					}
					
					if (CPS3 > Y)
					{
						CPS3 -= 4 * Y * Time.deltaTime;
					}
					else
					{
						CPS3 = Y;
					}
				}
				
				FonVictory.fontSize = Screen.height / 10;
				FonAllStar.fontSize = Screen.height / 15;
				
				GUI.DrawTexture (new Rect (0, 0, X, Y), DarkFonPause150);
				
				GUI.BeginGroup (new Rect (0, -Y + CPF, X, Y), string.Empty);
				
				
				GUI.DrawTexture (new Rect (X/2 - Y/2.2f, 0, Y/1.1f, Y/1.1f), Victory);

				// The light grows at 0.5·Y·deltaTime once the last earned star has landed. With no
				// stars, it starts as soon as the panel is in place.
				if ((StarLevel == 0 && ControlPositionFinish) || (StarLevel == 1 && ControlPS1) || (StarLevel == 2 && ControlPS2) || (StarLevel == 3 && CPS3 == Y))
				{
					if (CZL < Y)
					{
						CZL = CZL + Y * 0.5f * Time.deltaTime;
					}
					
					else
					{
						CZL = Y;
						
					}
				}
				
				GUI.DrawTexture (new Rect (X/2 - CZL, Y/2 - CZL, CZL * 2, CZL), TextureLight);
				
				// GUI.Button is used only to draw styled text here; its click result is not read.
				GUI.Button (new Rect (X/2 - Y / 3, Y/2.4f, Y/1.5f, Y/7), string.Empty + LanguageLabel.Victory, FonVictory);
				GUI.DrawTexture (new Rect(X/2 - Y/8, Y/1.7f, Y/4, Y/10), TextureAllStarFon);
				GUI.Button (new Rect (X/2 + Y / 30, Y/1.7f, 0, Y/10), string.Empty + Score, FonAllStar);
				GUI.DrawTexture (new Rect (X/2 - Y/10, Y/1.7f + Y/20 - Y/30, Y/15, Y/15), StarTextureOn);
				
				GUI.DrawTexture (new Rect (X/2 - Y/6, Y/15, Y/3, Y/3), FonStar);
				GUI.DrawTexture (new Rect (X/2 - Y/3, Y/5, Y/5, Y/5), FonStar);
				GUI.DrawTexture (new Rect (X/2 + Y/3 - Y/5, Y/5, Y/5, Y/5), FonStar);
				
				GUI.DrawTexture (new Rect (X/2 - CPS2 / 6, Y/2 - CPS2 / 2 + Y/15, CPS2 / 3, CPS2 / 3), StarTextureOn);				
				GUI.DrawTexture (new Rect (X/2 - CPS1 / 3, Y/2 - CPS1 / 2 + Y/5, CPS1 / 5, CPS1 / 5), StarTextureOn);					
				GUI.DrawTexture (new Rect (X/2 + CPS3 / 3 - Y / 5, Y/2 - CPS3 / 2 + Y/5, CPS3 / 5, CPS3 / 5), StarTextureOn);

				// A stored count is only raised. Replaying a level with fewer stars keeps the
				// best, and a NamberLevel outside 1 to 30 saves nothing.
				if (StarLevel > Star1 && NamberLevel == 1)
				{
					PlayerPrefs.SetInt("Star1", StarLevel);
				}
				
				if (StarLevel > Star2 && NamberLevel == 2)
				{
					PlayerPrefs.SetInt("Star2", StarLevel);
				}
				
				if (StarLevel > Star3 && NamberLevel == 3)
				{
					PlayerPrefs.SetInt("Star3", StarLevel);
				}
				
				if (StarLevel > Star4 && NamberLevel == 4)
				{
					PlayerPrefs.SetInt("Star4", StarLevel);
				}
				
				if (StarLevel > Star5 && NamberLevel == 5)
				{
					PlayerPrefs.SetInt("Star5", StarLevel);
				}
				
				if (StarLevel > Star6 && NamberLevel == 6)
				{
					PlayerPrefs.SetInt("Star6", StarLevel);
				}
				
				if (StarLevel > Star7 && NamberLevel == 7)
				{
					PlayerPrefs.SetInt("Star7", StarLevel);
				}
				
				if (StarLevel > Star8 && NamberLevel == 8)
				{
					PlayerPrefs.SetInt("Star8", StarLevel);
				}
				
				if (StarLevel > Star9 && NamberLevel == 9)
				{
					PlayerPrefs.SetInt("Star9", StarLevel);
				}
				
				if (StarLevel > Star10 && NamberLevel == 10)
				{
					PlayerPrefs.SetInt("Star10", StarLevel);
				}
				
				if (StarLevel > Star11 && NamberLevel == 11)
				{
					PlayerPrefs.SetInt("Star11", StarLevel);
				}
				
				if (StarLevel > Star12 && NamberLevel == 12)
				{
					PlayerPrefs.SetInt("Star12", StarLevel);
				}
				
				if (StarLevel > Star13 && NamberLevel == 13)
				{
					PlayerPrefs.SetInt("Star13", StarLevel);
				}
				
				if (StarLevel > Star14 && NamberLevel == 14)
				{
					PlayerPrefs.SetInt("Star14", StarLevel);
				}
				
				if (StarLevel > Star15 && NamberLevel == 15)
				{
					PlayerPrefs.SetInt("Star15", StarLevel);
				}
				
				if (StarLevel > Star16 && NamberLevel == 16)
				{
					PlayerPrefs.SetInt("Star16", StarLevel);
				}
				
				if (StarLevel > Star17 && NamberLevel == 17)
				{
					PlayerPrefs.SetInt("Star17", StarLevel);
				}
				
				if (StarLevel > Star18 && NamberLevel == 18)
				{
					PlayerPrefs.SetInt("Star18", StarLevel);
				}
				
				if (StarLevel > Star19 && NamberLevel == 19)
				{
					PlayerPrefs.SetInt("Star19", StarLevel);
				}
				
				if (StarLevel > Star20 && NamberLevel == 20)
				{
					PlayerPrefs.SetInt("Star20", StarLevel);
				}
				
				if (StarLevel > Star21 && NamberLevel == 21)
				{
					PlayerPrefs.SetInt("Star21", StarLevel);
				}
				
				if (StarLevel > Star22 && NamberLevel == 22)
				{
					PlayerPrefs.SetInt("Star22", StarLevel);
				}
				
				if (StarLevel > Star23 && NamberLevel == 23)
				{
					PlayerPrefs.SetInt("Star23", StarLevel);
				}
				
				if (StarLevel > Star24 && NamberLevel == 24)
				{
					PlayerPrefs.SetInt("Star24", StarLevel);
				}
				
				if (StarLevel > Star25 && NamberLevel == 25)
				{
					PlayerPrefs.SetInt("Star25", StarLevel);
				}
				
				if (StarLevel > Star26 && NamberLevel == 26)
				{
					PlayerPrefs.SetInt("Star26", StarLevel);
				}
				
				if (StarLevel > Star27 && NamberLevel == 27)
				{
					PlayerPrefs.SetInt("Star27", StarLevel);
				}
				
				if (StarLevel > Star28 && NamberLevel == 28)
				{
					PlayerPrefs.SetInt("Star28", StarLevel);
				}
				
				if (StarLevel > Star29 && NamberLevel == 29)
				{
					PlayerPrefs.SetInt("Star29", StarLevel);
				}
				
				if (StarLevel > Star30 && NamberLevel == 30)
				{
					PlayerPrefs.SetInt("Star30", StarLevel);
				}
				
				// Counts are re-read and Score is summed on every pass, so the total shown
				// includes this level's new best. Raising a level from 1 to 3 stars adds 2.
				Star1 = PlayerPrefs.GetInt("Star1");
				Star2 = PlayerPrefs.GetInt("Star2");
				Star3 = PlayerPrefs.GetInt("Star3");
				Star4 = PlayerPrefs.GetInt("Star4");
				Star5 = PlayerPrefs.GetInt("Star5");
				Star6 = PlayerPrefs.GetInt("Star6");
				Star7 = PlayerPrefs.GetInt("Star7");
				Star8 = PlayerPrefs.GetInt("Star8");
				Star9 = PlayerPrefs.GetInt("Star9");
				Star10 = PlayerPrefs.GetInt("Star10");
				Star11 = PlayerPrefs.GetInt("Star11");
				Star12 = PlayerPrefs.GetInt("Star12");
				Star13 = PlayerPrefs.GetInt("Star13");
				Star14 = PlayerPrefs.GetInt("Star14");
				Star15 = PlayerPrefs.GetInt("Star15");
				Star16 = PlayerPrefs.GetInt("Star16");
				Star17 = PlayerPrefs.GetInt("Star17");
				Star18 = PlayerPrefs.GetInt("Star18");
				Star19 = PlayerPrefs.GetInt("Star19");
				Star20 = PlayerPrefs.GetInt("Star20");
				Star21 = PlayerPrefs.GetInt("Star21");
				Star22 = PlayerPrefs.GetInt("Star22");
				Star23 = PlayerPrefs.GetInt("Star23");
				Star24 = PlayerPrefs.GetInt("Star24");
				Star25 = PlayerPrefs.GetInt("Star25");
				Star26 = PlayerPrefs.GetInt("Star26");
				Star27 = PlayerPrefs.GetInt("Star27");
				Star28 = PlayerPrefs.GetInt("Star28");
				Star29 = PlayerPrefs.GetInt("Star29");
				Star30 = PlayerPrefs.GetInt("Star30");
				
				Score = Star1 + Star2 + Star3 + Star4 + Star5 + Star6 + Star7 + Star8 + Star9 + Star10 + 
					Star11 + Star12 + Star13 + Star14 + Star15 + Star16 + Star17 + Star18 + Star19 + Star20 + 
						Star21 + Star22 + Star23 + Star24 + Star25 + Star26 + Star27 + Star28 + Star29 + Star30;
				
				// LiveButton.Size widens the button by Y/20 per unit and shifts it by half that,
				// so it grows about its centre.
				if (GUI.Button (new Rect (X/2 - Y/8 - Y / 40 * LiveButton.Size, Y - Y/3.5f - Y / 40 * LiveButton.Size, Y/4 + Y / 20 * LiveButton.Size, Y/4 + Y / 20 * LiveButton.Size), "", ButtonResume))
				{
					Sound.ControlButtonClick = 1;
					// The target scene name is stored in LoadLevel.level_Name before the Proba
					// scene is loaded. After level 7 that name is Level8.
					NextLevel = NamberLevel + 1;
					AdmobTestUI.BigAdv = 0;

					LoadLevel.level_Name = "Level" + NextLevel;
					Application.LoadLevel ("Proba");
				}
				
				if (GUI.Button (new Rect (X/2 - Y/2.5f, Y - Y/2.7f, Y/4, Y/4), "", ButtonRestart))
				{
					Sound.ControlButtonClick = 1;
					
					AdmobTestUI.BigAdv = 0;

					LoadLevel.level_Name = "Level" + NamberLevel;
					Application.LoadLevel ("Proba");
				}
				
				if (GUI.Button (new Rect (X/2 + Y/2.5f - Y/4, Y - Y/2.7f, Y/4, Y/4), "", ButtonGoToMenu)) 
				{
					Sound.ControlButtonClick = 1;
					Sound.Defeat = false;

					AdmobTestUI.BigAdv = 0;

					LoadLevel.level_Name = "Menu";
					Application.LoadLevel ("Proba");
				}
				
				GUI.EndGroup ();
			}
			
			// The defeat screen reuses the victory slide-in and star timing, with a different
			// figure and label.
			if (Defeat == true)
			{
				AdmobTestUI.BigAdv = 2;

				if (CPF < Y)
				{
					CPF += Y * Time.deltaTime;
				}
				
				else
				{
					CPF = Y;
					ControlPositionFinish = true;
				}
				
				if (ControlPositionFinish == true && StarLevel > 0)
				{
					if (CPS1 == 0)
					{
						CPS1 =Y * 4;
					}
					
					if (CPS1 > Y)
					{
						CPS1 -= 4 * Y * Time.deltaTime;
					}
					else
					{
						CPS1 = Y;
					}
					
					if (CPS1 == Y)
					{
						ControlPS1 = true;
					}
				}
				
				if(ControlPS1 == true && StarLevel > 1)
				{
					if (CPS2 == 0)
					{
						CPS2 =Y * 6;
					}
					
					if (CPS2 > Y)
					{
						CPS2 -= 6 * Y * Time.deltaTime;
					}
					else
					{
						CPS2 = Y;
					}
					
					if (CPS2 == Y)
					{
						ControlPS2 = true;
					}
				}
				
				if (ControlPS2 == true && StarLevel > 2)
				{
					if (CPS3 == 0)
					{
						CPS3 =Y * 4;
					}
					
					if (CPS3 > Y)
					{
						CPS3 -= 4 * Y * Time.deltaTime;
					}
					else
					{
						CPS3 = Y;
					}
				}
				
				FonVictory.fontSize = Screen.height / 10;
				FonAllStar.fontSize = Screen.height / 15;
				
				GUI.DrawTexture (new Rect (0, 0, X, Y), DarkFonPause150);
				
				GUI.BeginGroup (new Rect (0, -Y + CPF, X, Y), string.Empty);
				
				
				GUI.DrawTexture (new Rect (X/2 - Y/2.2f, 0, Y/1.1f, Y/1.1f), Victory);
				
				GUI.DrawTexture (new Rect (X/2 - Y/2.8f, Y/12, Y/1.4f, Y/3.2f), AnhelFon);
				GUI.DrawTexture (new Rect (X/2 - Y/12, Y/5.5f, Y/6, Y/6), Anhel);
				GUI.DrawTexture (new Rect (X/2 - Y/16, Y/7, Y/8, Y/30), AnhelHead);
				GUI.DrawTexture (new Rect (X/2 - Y/11 - Y / 6, Y/4.4f, Y/6, Y/12), AnhelKtyloL);
				GUI.DrawTexture (new Rect (X/2 + Y/11, Y/4.4f, Y/6, Y/12), AnhelKtyloR);			
				
				GUI.Button (new Rect (X/2 - Y / 3, Y/2.4f, Y/1.5f, Y/7), string.Empty + LanguageLabel.Defeat, FonVictory);
				GUI.DrawTexture (new Rect(X/2 - Y/8, Y/1.7f, Y/4, Y/10), TextureAllStarFon);
				GUI.Button (new Rect (X/2 + Y / 30, Y/1.7f, 0, Y/10), string.Empty + Score, FonAllStar);
				GUI.DrawTexture (new Rect (X/2 - Y/10, Y/1.7f + Y/20 - Y/30, Y/15, Y/15), StarTextureOn);
				
				if (GUI.Button (new Rect (X/2 - Y/8 - Y / 40 * LiveButton.Size, Y - Y/3.5f - Y / 40 * LiveButton.Size, Y/4 + Y / 20 * LiveButton.Size, Y/4 + Y / 20 * LiveButton.Size), "", ButtonRestart))
				{
					Sound.ControlButtonClick = 1;
					
					LoadLevel.level_Name = "Level" + NamberLevel;
					Application.LoadLevel ("Proba");
				}
				
				// Opens an external page in the browser; the level stays on the defeat screen.
				if (GUI.Button (new Rect (X/2 - Y/2.5f, Y - Y/2.7f, Y/4, Y/4), "", Facebook))
				{
					Sound.ControlButtonClick = 1;
					Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
				}
				
				if (GUI.Button (new Rect (X/2 + Y/2.5f - Y/4, Y - Y/2.7f, Y/4, Y/4), "", ButtonGoToMenu))
				{
					AdmobTestUI.BigAdv = 0;
					Sound.ControlButtonClick = 1;
					Sound.Defeat = false;
					
					LoadLevel.level_Name = "Menu";
					Application.LoadLevel ("Proba");
				}
				
				GUI.EndGroup ();
			}
			
			if (Pause == true && Finish == false && Defeat == false)
			{
				// The pause overlay shows while paused, unless an end screen is up.
				PauseLabel.fontSize = Screen.height / 7;
				
				GUI.DrawTexture (new Rect (X - X, Y - Y, X, Y), DarkFonPause150);
				
				GUI.DrawTexture (new Rect (X/2 - Y*0.6f, Y - Y/2 - Y/4, Y*1.2f, Y/2),FonForPause);
				
				GUI.Label (new Rect (X/2 - Y / 20, Y - Y/2 - Y/5, Y/10, Y/10), string.Empty + LanguageLabel.Pause, PauseLabel);
				
				if (GUI.Button (new Rect (X/2 - Y/9, Y - Y/1.8f, Y/4.5f, Y/4.5f), "", ButtonResume))
				{
					AdmobTestUI.BigAdv = 0;
					Sound.ControlButtonClick = 1;
					Pause = false;
				}
				
				if (GUI.Button (new Rect (X/2 + Y/2.7f - Y/4.5f, Y - Y/1.8f, Y/4.5f, Y/4.5f), "", ButtonGoToMenu)) 
				{
					AdmobTestUI.BigAdv = 0;
					Sound.ControlButtonClick = 1;
					Sound.Defeat = false;
					Pause = false;
					BallKill = false;
					
					LoadLevel.level_Name = "Menu";
					Application.LoadLevel ("Proba");
				}
				
				if (GUI.Button (new Rect (X/2 - Y/2.7f, Y - Y/1.8f, Y/4.5f, Y/4.5f), "", ButtonRestart))
				{
					AdmobTestUI.BigAdv = 0;
					Sound.ControlButtonClick = 1;
					Pause = false;
					
					LoadLevel.level_Name = "Level" + NamberLevel;
					Application.LoadLevel ("Proba");
				}	
				
				// Only one sound button is drawn, chosen by VolumeOffOn. A click flips the value,
				// saves it and sets the listener volume to match what Start would apply on the
				// next load.
				if (VolumeOffOn == 0 &&  GUI.Button (new Rect (Y/50, Y/50, Y/8, Y/8), "", SoundOn))
				{
					Sound.ControlButtonClick = 1;
					VolumeOffOn = 1;
					PlayerPrefs.SetInt ("VolumeOffOn", VolumeOffOn);
					AudioListener.volume = 0.0f;
				}
				
				if (VolumeOffOn == 1 &&  GUI.Button (new Rect (Y/50, Y/50, Y/8, Y/8), "", SoundOff))
				{
					Sound.ControlButtonClick = 1;
					VolumeOffOn = 0;
					PlayerPrefs.SetInt ("VolumeOffOn", VolumeOffOn);
					AudioListener.volume = 1.0f;
				}

				if (GUI.Button (new Rect (X - Y/50 - Y / 8, Y/50, Y/8, Y/8), "", FacebookButton))
				{
					Sound.ControlButtonClick = 1;
					Application.OpenURL("https://www.facebook.com/example.studio");
				}
			}
		}
	}
	
	/// <summary>
	/// All triggers are recognised by GameObject name, so renaming a scene object silently changes
	/// what happens here.
	/// </summary>
	void OnTriggerStay2D(Collider2D col)
	{
		if ((col.gameObject).name == "ForSaved" && BallKill == false)
		{
			// A checkpoint moves the respawn point to Flag.FlagPos while the ball is alive.
			PositionBallSave = Flag.FlagPos;

			Flag.Saved = true;
		}
		
		if (BallTypeNaw < 2 && (col.gameObject).name == "Fan" && BallKill == false)
		{
			// The fan lifts only forms below 2. Its force is twice gravity times the gravity
			// scale. With default gravity (0, -9.81) and form 1, that is (0, 19.62) against a
			// weight of 9.81.
			myBody.AddForceAtPosition (-Physics2D.gravity * 2 * myBody.gravityScale, this.transform.position);
		}
		
		if ((col.gameObject).name == "WaterCol" && BallKill == false)
		{
			Water = true;
		}
		
		// Fire and water handling while inside a trigger applies only to forms 1 and 2. Form 3
		// keeps normal gravity in water.
		if (BallTypeNaw < 3)
		{
			
			if ((col.gameObject).name == "Fire" && BallKill == false)
			{
				PSFireBool = true;
			}
			
			
			
			if ((col.gameObject).name == "WaterCol" && BallKill == false)
			{
				Water = true;
				
				// The ball floats when it is near the surface and nearly still. Form 1 must be
				// within 0.3 of Swim.Surface in both height and vertical speed, and form 2 within
				// 0.5. It is then eased onto the surface with gravity off.
				if (myBody.velocity.y < 0.3f && myBody.velocity.y > -0.3f && this.transform.position.y < Swim.Surface + 0.3f && this.transform.position.y > Swim.Surface - 0.3f && BallTypeNaw == 1 || myBody.velocity.y < 0.5f && myBody.velocity.y > -0.5f 
				    && this.transform.position.y < Swim.Surface + 0.5f && this.transform.position.y > Swim.Surface - 0.5f && BallTypeNaw == 2)
				{				
					
					// MoveSwim is the size of the last vertical speed. If movement.y is -0.2 at
					// deltaTime 0.02, the ball moves 0.004 toward the surface this frame.
					if (Fallow == false)
					{				
						if (movement.y > 0)
						{
							MoveSwim = movement.y;
						}
						
						if (movement.y < 0)
						{
							MoveSwim = -movement.y;
						}
					
						
						transform.position = Vector3.MoveTowards(transform.position, new Vector2(transform.position.x, Swim.Surface), MoveSwim * Time.deltaTime);
						
						// Once exactly on the surface, Fallow stops further easing until the ball
						// leaves the floating band.
						if (myBody.transform.position.y == Swim.Surface)
						{
							Fallow = true;
						}
						
						else
						{
							Fallow = false;
						}
					}
					
					myBody.gravityScale = 0;
					
				}
				
				else 
				{
					Fallow = false;
					
					// Away from the surface, the ball gets a push of 2 to 2.5 times its own
					// weight. Form 1 gets (0, 19.62) against a weight of 9.81. Form 2 gets (0,
					// 122.6) against 5 × 9.81 × 2 = 98.1. Both end up rising.
					if (BallTypeNaw == 1)
					{
						myBody.AddForceAtPosition (-Physics2D.gravity * 2 * myBody.mass, this.transform.position);
					}
					
					if (BallTypeNaw == 2)
					{
						myBody.AddForceAtPosition (-Physics2D.gravity * 2.5f * myBody.mass, this.transform.position);
					}
					
 
					myBody.gravityScale = GravityScalNaw;					
				}
				
				Water = true;
			}
			
		}
	}


	void OnTriggerEnter2D (Collider2D col)
	{
		// Enter events count only during live play, so hits after a death or on an end screen are
		// ignored.
		if (Pause == false && BallKill == false && Defeat == false && Finish == false)
		{
			// A saw kills form 1 through KillBall1 with the longer rise and form 2 through
			// KillBall2. Form 3 passes unharmed.
			if ((col.gameObject).name == "Saw" && BallTypeNaw < 2)
			{
				KillBall1 ();
			}
			
			else if ((col.gameObject).name == "Saw" && BallTypeNaw < 3)
			{
				KillBall2 ();
			}
			
			
			if ((col.gameObject).name == "Finish")
			{
				// The finish counts only past x 40.
				if (myBody.transform.position.x > 40 && Defeat == false && BallKill == false)
				{
					AdmobTestUI.BigAdv = 2;
					Sound.ControlWinSound = 1;
					Finish = true;
					
					// Levels up to 15 raise OpenLevel and levels from 16 raise OpenLevel16. Each
					// is set to NamberLevel + 1 and saved. Finishing level 15 stores 16, and
					// replaying an earlier level never lowers it.
					if (OpenLevel < NamberLevel + 1 && NamberLevel <= 15)
					{
						OpenLevel = NamberLevel + 1;
						PlayerPrefs.SetInt("OpenLevel", OpenLevel);
					}

					if (OpenLevel16 < NamberLevel + 1 && NamberLevel >= 16)
					{
						OpenLevel16 = NamberLevel + 1;
						PlayerPrefs.SetInt("OpenLevel16", OpenLevel16);
					}					
				}
			}
			
			
			if ((col.gameObject).name == "Fire")
			{
				PSFireBool = true;
			}
			
			if ((col.gameObject).name == "Star")
			{
				StarLevel++;
				Sound.ControlStarSound = 1;
				// Destroying the star keeps it from being counted again on a later frame.
				Destroy (col.gameObject);
			}
		}
	}
	
	
	void OnTriggerExit2D (Collider2D col)
	{
		if ((col.gameObject).name == "DeathSound")
		{
			Sound.ControlDropSound = 1;
		}
		
		// Leaving WaterCol restores gravity but keeps Water true; only leaving the object named
		// Water clears it.
		if ((col.gameObject).name == "WaterCol")
		{
			myBody.gravityScale = GravityScalNaw;
		}
		
		if ((col.gameObject).name == "Water")
		{
			Water = false;
			myBody.gravityScale = GravityScalNaw;
		}
		
		if ((col.gameObject).name == "Fire" && BallKill == false)
		{
			PSFireBool = false;
		}
	}
	
	void OnCollisionStay2D (Collision2D col)
	{
		if (Defeat == false && BallKill == false && Finish == false)
		{
			// Since && binds tighter than ||, the FallowJump.YesJump condition applies to Davka
			// alone. The other names kill on any contact. These hazards kill forms below 2 only.
			if	(col.gameObject.name == "StakeWood" || (col.gameObject).name == "WoodKill" || (col.gameObject).name == "Topor" || (col.gameObject).name == "Saw" || (col.gameObject).name == "Davka" && FallowJump.YesJump == true)
			{
				if (BallTypeNaw < 2)
				{
					if ((col.gameObject).name == "Davka")
					{
						Davka = true;
					}
					Sound.ControlDeathSound = 1;
					KillBall1 ();
				}
			}
			
			// These hazards kill forms 1 and 2. Topor and Saw are in both lists; for form 1 the
			// first block has already set BallKill, so this second block does not take a second
			// heart.
			if	(col.gameObject.name == "StakeMetal" || (col.gameObject).name == "MetalKill" || (col.gameObject).name == "Topor" || (col.gameObject).name == "Saw" 
			     || (col.gameObject).name == "Davka" && FallowJump.YesJump == true)
			{
				if (BallTypeNaw < 3 && BallKill == false)
				{
					Sound.ControlDeathSound = 1;
					KillBall2 ();
				}
			}
			
			// Davka also kills form 3, with Davka set so KillBall3 uses the 5000·deltaTime rise.
			if ((col.gameObject).name == "Davka" && FallowJump.YesJump == true && BallTypeNaw == 3)
			{
				Sound.ControlDeathSound = 1;
				Davka = true;
				KillBall3 ();
			}
			
			// Death kills any form. Without Davka, PositionKill is 0, so the next Update respawns
			// the ball or declares defeat.
			if ((col.gameObject).name == "Death")
			{
				KillBall3 ();
			}
		}		
	}
	
	
	/// <summary>
	/// The three KillBall methods share heart loss, animator flags and the kill counter. They
	/// differ in how long the ball rises. KillBall1 and KillBall2 also put out the fire effect.
	/// </summary>
	void KillBall1()
	{
		HeartLevel -= 1;
		
		AnimBall.SetBool ("Kill",true);
		AnimBall.SetBool ("KillSave",false);
		
		Kill = 2;

		BallKill = true;
		// PositionKill is fixed from this frame's deltaTime. At 0.02 it gives 200 Update frames of
		// rise, cut short if the ball reaches y 5.5.
		PositionKill = 10000 * Time.deltaTime;
		
		PSFire.emissionRate = 0;
		RedFireBallColor = 0;
		PSFireBool = false;

	}
	
	void KillBall2()
	{
		HeartLevel -= 1;
		
		AnimBall.SetBool ("Kill",true);
		AnimBall.SetBool ("KillSave",false);
		
		Kill = 2;
		
		BallKill = true;
		// Half the rise of KillBall1; at deltaTime 0.02 that is 100 frames.
		PositionKill = 5000 * Time.deltaTime;
		
		PSFire.emissionRate = 0;
		RedFireBallColor = 0;
		PSFireBool = false;
	}
	
	void KillBall3()
	{
		HeartLevel -= 1;
		
		AnimBall.SetBool ("Kill",true);
		AnimBall.SetBool ("KillSave",false);
		
		Kill = 2;
		
		BallKill = true;

		if (Davka == false)
		{
			PositionKill = 0 * Time.deltaTime;
		}
		else
		{
			PositionKill = 5000 * Time.deltaTime;
		}

		Davka = false;		
	}

	
	/// <summary>
	/// Both jumping forms get 700 force per unit of mass: 700/1 for form 1 and 3500/5 for form 2.
	/// Form 2's doubled gravity makes its jump lower. No jump is possible while Water is set.
	/// </summary>
	void Jump()
	{
		if (Water == false)
		{
			Sound.JumpUp = 1;
			
			myBody.AddForce (new Vector2(0, jumpHeight));
			
			JumpControl = 500 * Time.deltaTime;
		}
	}
	
	/// <summary>
	/// Heat follows PSFireBool. In fire, emission rises by RedFireX·100 and heat by RedFireX per
	/// frame until emission reaches 175. Out of fire both fall, and they snap to 0 once emission is
	/// under 1. Both steps are scaled by timeScale, so pause freezes heat and the form menu slows
	/// it.
	/// </summary>
	void PSViod()
	{
		if (BallKill == false)
		{
			if (PSFireBool == false)
			{
				if (PSFire.emissionRate < 1)
				{
					PSFire.emissionRate = 0;
					RedFireBallColor = 0;	
				}
				
				else
				{
					PSFire.emissionRate -= RedFireX * 100 * Time.timeScale;
					
					RedFireBallColor -= RedFireX * Time.timeScale;
				}
			}
			
			else
			{
				if (PSFire.emissionRate < 175)
				{
					PSFire.emissionRate += RedFireX * 100 * Time.timeScale;
					
					if (RedFireBallColor < 0.5f)
					{
						RedFireBallColor += RedFireX * Time.timeScale;
					}
					
					// Form 1 dies from heat here. Form 2 is checked in Update, and form 3 can heat
					// up but is not killed by it.
					if (RedFireBallColor >= 0.5f && BallTypeNaw < 2)
					{
						KillBall1 ();
					}
				}
				
				else
				{
					PSFire.emissionRate = 175;
				}
			}
		}
		
		// Heat becomes the alpha of RedFireBall, so the red overlay fades in and out with it.
		RedFireBall.color = new Color (255, 0, 0, RedFireBallColor);
	}
	
	
	/// <summary>
	/// Copy of NamberLevel set in Start; being static, it stays readable after this object is gone.
	/// </summary>
	static public byte NamberLevelNav;
	
	/// <summary>
	/// Requested form, 1 to 3, set in the inspector, by arrow keys or by the touch menu.
	/// </summary>
	public byte BallType;
	/// <summary>
	/// Remaining form changes for this level; each applied change takes one.
	/// </summary>
	public byte BallKilkist;
	/// <summary>
	/// Level number 1 to 30. It picks the star key to save, the unlock counter to raise and the
	/// scene name for restart and next.
	/// </summary>
	public byte NamberLevel;
	
	/// <summary>
	/// When true, the object only plays a scene: no input, HUD, death or stars.
	/// </summary>
	public bool LevelHistory;
	
	byte Vidlik = 5;
	
	float Speed;
	float jumpHeight; 
	
	/// <summary>
	/// Target x velocity built up by the movement ramp in Update.
	/// </summary>
	float SpeedNaw;
	
	
	
	Rigidbody2D myBody;
	static public Vector2 movement;
	
	public float MoveSwim;
	
	public Vector2 Force;
	
	/// <summary>
	/// True while touching water triggers. It blocks jumping and sets the z depth in Update.
	/// </summary>
	public bool Water;	
	
	/// <summary>
	/// Set once the ball sits exactly on the water surface, which stops further easing.
	/// </summary>
	public bool Fallow;


	static public Vector2 positionBall;


	
	//Texture
	
	public Texture2D LeftOff;
	public Texture2D RightOff;
	public Texture2D UpOff;
	public Texture2D TransformOff;
	
	
	public Texture2D LeftOn;
	public Texture2D RightOn;
	public Texture2D UpOn;
	public Texture2D TransformOn;
	public Texture2D TransformBackGraund;
	
	//PaperOn
	public Texture2D PaperOn;
	public Texture2D PaperOff;
	public Texture2D PaperTurnOff;
	
	//WoodOn
	public Texture2D WoodOn;
	public Texture2D WoodOff;
	public Texture2D WoodTurnOff;
	
	//MetalOn
	public Texture2D MetalOn;
	public Texture2D MetalOff;
	public Texture2D MetalTurnOff;
	
	//Transform
	public Texture2D TransformLeft;
	public Texture2D TransformRight;
	public Texture2D TransformUp;
	public Texture2D TransformPain;
	
	//Vybor
	public Texture2D VyborWood;
	public Texture2D VyborMetal;
	public Texture2D VyborPaper;
	public Texture2D Vybor;

	
	Texture2D PaperButton;
	Texture2D MetalButton;
	Texture2D WoodButton;
	Texture2D TransformButtonTexture;
	
	
	/// <summary>
	/// Screen width and height refreshed each Update, so the GUI uses them for every size and
	/// position.
	/// </summary>
	static public float X;
	static public float Y;
	/// <summary>
	/// Scale of the form menu backdrop: 1 while open, then grown or shrunk by the close animation.
	/// </summary>
	static public float KoefGradient;
	
	/// <summary>
	/// Rectangles for the three choice buttons, stored as x, y, width and height.
	/// </summary>
	public Vector4 TL;
	public Vector4 TU;
	public Vector4 TR;
	
	/// <summary>
	/// True while the form menu is open; touch routing and the menu drawing depend on it.
	/// </summary>
	bool TransformBool;
	bool JustJump;
	bool TransGradient;
	/// <summary>
	/// TG runs the close animation. TG1 is set while the menu is open and turns into TG exactly
	/// once when it closes.
	/// </summary>
	bool TG;
	bool TG1;
	
	Vector2 MousePosition;
	
	//Style
	
	public GUIStyle ButtonPause;	
	public GUIStyle ButtonResume;
	public GUIStyle ButtonRestart;
	public GUIStyle ButtonGoToMenu;
	
	
	/// <summary>
	/// Static so other scripts can read pause and finish state; Finish stops movement and shows the
	/// victory screen.
	/// </summary>
	static public bool Pause;
	static public bool Finish;
	
	public GUIStyle PauseLabel;
	public GUIStyle FonVictory;
	public GUIStyle FonAllStar;
	public GUIStyle Facebook;
	
	public GUIStyle BallKilkistStyle;
	
	public GUIStyle SoundOn;
	public GUIStyle SoundOff;
	
	
	public GUIStyle FacebookButton;
	
	
	
	
	public Texture2D FonForPause;
	public Texture2D DarkFonPause150;
	public Texture2D StarTextureOff;
	public Texture2D StarTextureOn;
	public Texture2D HeartTextureOff;
	public Texture2D HeartTextureOn;
	public Texture2D BallTransformerTexture;
	
	public Texture2D Victory;
	public Texture2D FonStar;
	public Texture2D TextureAllStarFon;
	public Texture2D TextureLight;
	
	
	/// <summary>
	/// Hearts, 0 to 3. A death only subtracts, so a value of 0 plus no rise left means defeat.
	/// </summary>
	static public byte HeartLevel;
	/// <summary>
	/// Stars picked up in this level, compared against the saved best at the finish.
	/// </summary>
	static public byte StarLevel;
	
	
	/// <summary>
	/// JumpControl is the cooldown in Update frames; JC is the press delay counted in OnGUI passes.
	/// </summary>
	float JumpControl;
	float JC;
	
	/// <summary>
	/// Heat level, also used as the red overlay alpha. At 0.5, forms 1 and 2 burn.
	/// </summary>
	float RedFireBallColor;
	/// <summary>
	/// Per-frame heat step fixed when the form is applied; form 1 heats 10000 times faster than
	/// form 3.
	/// </summary>
	float RedFireX;
	
	static public bool VyborDark;
	
	//LevelCompleted
	
	static public bool ControlPositionFinish;
	static public bool ControlPS1;
	static public bool ControlPS2;
	/// <summary>
	/// CPF is the panel slide offset; CPS1 to CPS3 are star sizes that shrink from a multiple of Y
	/// down to Y.
	/// </summary>
	float CPF;
	float CPS1;
	float CPS2;
	float CPS3;
	
	/// <summary>
	/// Size of the light behind the end screen, grown to Y after the stars land.
	/// </summary>
	float CZL;
	
	
	
	/// <summary>
	/// Frames of upward float left after a death; the respawn and the defeat check wait for it.
	/// </summary>
	float PositionKill;
	
	float GravitySkaleKontrol;
	/// <summary>
	/// Gravity scale of the applied form, restored after water sets gravity to 0.
	/// </summary>
	float GravityScalNaw;
	
	float MovementSwim;
	
	int NextLevel;
	
	/// <summary>
	/// Highest unlocked level among levels 1 to 15, saved under OpenLevel.
	/// </summary>
	int OpenLevel;
	
	/// <summary>
	/// Highest unlocked level from 16 upward, saved under OpenLevel16.
	/// </summary>
	int OpenLevel16;
	
	public GameObject Ball;
	public GameObject YangelSize;
	
	bool BallTransform;
	
	bool Defeat;
	
	/// <summary>
	/// Set by crushing contact so that KillBall3 uses a rise instead of an instant respawn; cleared
	/// after use.
	/// </summary>
	bool Davka;
	
	Animator AnimBall;
	
	/// <summary>
	/// The form actually applied. Hazards, fire, water and fans check this instead of BallType.
	/// </summary>
	static public byte BallTypeNaw;
	
	/// <summary>
	/// Counts down from 2 after a death, then clears the animator's Kill bool.
	/// </summary>
	static public byte Kill;
	
	/// <summary>
	/// Where a dead ball respawns. It starts at the start position and is moved by checkpoints.
	/// </summary>
	static public Vector2 PositionBallSave;
	
	/// <summary>
	/// True from a death until the respawn. It disables movement, form changes and the controls.
	/// </summary>
	static public bool BallKill;
	
	/// <summary>
	/// InLeft and InRight hold the on-screen or A and D presses seen by OnGUI. InLC and InRC
	/// remember which direction was held last, so a reversal restarts the ramp.
	/// </summary>
	static public bool InRight;
	static public bool InLeft;
	static public bool InLC;
	static public bool InRC;
	
	public Texture2D Anhel;
	public Texture2D AnhelKtyloL;
	public Texture2D AnhelKtyloR;
	public Texture2D AnhelHead;
	public Texture2D AnhelFon;
	
	public ParticleSystem PSFire;
	public SpriteRenderer RedFireBall;
	
	/// <summary>
	/// True while in fire; PSViod raises heat only while it holds.
	/// </summary>
	public bool PSFireBool;

	public float NXKRahunok;
	/// <summary>
	/// Pulse scale for the highlighted button in the level 1 steps, between 1 and 1.3.
	/// </summary>
	public float NXK = 1;
	/// <summary>
	/// Direction of the NXK pulse: false while growing, true while shrinking.
	/// </summary>
	bool NXKP;

	/// <summary>
	/// Progress counter for the guided steps. On level 1: 0 right, 1 left, 2 jump, 3 done. Level 3
	/// needs it at 4 to draw its controls.
	/// </summary>
	static public int Navchannya;
	
	/// <summary>
	/// While true, the play HUD and pause button are not drawn.
	/// </summary>
	static public bool VKl;

	public Transform NavchannyaHand;

	static public bool WatherSound;

	/// <summary>
	/// Sound setting mirrored from prefs: 1 muted, 0 on.
	/// </summary>
	int VolumeOffOn;

	/// <summary>
	/// Rightmost touch remembered while the form menu is open; -20 means no memory.
	/// </summary>
	public Vector2 ControlTouch2;
	/// <summary>
	/// Per-frame touch slots in GUI coordinates: Touch1 for the left controls, Touch2 for jump and
	/// the form menu.
	/// </summary>
	public Vector2 Touch1;
	public Vector2 Touch2;
	
	/// <summary>
	/// Raw positions of the first two touches before they are sorted into the slots.
	/// </summary>
	public Vector2 T1;
	public Vector2 T2;
	
	/// <summary>
	/// Whether a single remaining finger may keep steering the open form menu.
	/// </summary>
	bool ControlTouch2Bool;
	
	int HistoryInt;
	/// <summary>
	/// Cached best star count per level. It is reloaded from prefs at start and on every end-screen
	/// pass.
	/// </summary>
	int Star1;
	int Star2;
	int Star3;
	int Star4;
	int Star5;
	int Star6;
	int Star7;
	int Star8;
	int Star9;
	int Star10;
	int Star11;
	int Star12;
	int Star13;
	int Star14;
	int Star15;
	int Star16;
	int Star17;
	int Star18;
	int Star19;
	int Star20;
	int Star21;
	int Star22;
	int Star23;
	int Star24;
	int Star25;
	int Star26;
	int Star27;
	int Star28;
	int Star29;
	int Star30;
	/// <summary>
	/// Sum of all cached best counts, shown on the victory and defeat screens.
	/// </summary>
	int Score;
}
