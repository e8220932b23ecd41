/*
 * Runs a Unity start screen with three vertically stacked pages drawn with immediate-mode GUI:
 * level select, main menu and information. Start loads the sound setting, progress and per-level
 * star counts from PlayerPrefs. Update eases the slide offsets toward the chosen page and reads
 * horizontal swipes on the level select. OnGUI draws every page inside one tall group whose
 * vertical position is -Y + CPM, so changing MenuPosition slides the whole stack. The level select
 * holds two side-by-side grids of fifteen levels scrolled by CPL; choosing a level writes
 * LoadLevel static fields and loads the "Proba" scene.
 */
using UnityEngine;

/// <summary>
/// Start fills the fields once, Update advances them and OnGUI draws from them in the same frame.
/// Unity runs Update before OnGUI, so every rectangle uses the CPM, CPL, CPBX, CPBY and CPBTN
/// values the current Update left.
/// </summary>
public class ControllerMenu : MonoBehaviour 
{
	public GUIStyle TextureForSeen;
	
	/// <summary>
	/// Style for a level that is not yet reachable; the button is still drawn and still takes the
	/// click, but the click is then ignored.
	/// </summary>
	public GUIStyle ButtonLevelOff;
	/// <summary>
	/// ButtonLevel through ButtonLevel3 show zero, one, two and three or more stars for a reachable
	/// level.
	/// </summary>
	public GUIStyle ButtonLevel;
	public GUIStyle ButtonLevel1;
	public GUIStyle ButtonLevel2;
	public GUIStyle ButtonLevel3;
	public GUIStyle ButtonBack;
	public GUIStyle ButtonLeft;
	public GUIStyle ButtonRight;
	public GUIStyle NameLocationTexture;
	
	public GUIStyle PlayMenuLevel;
	public GUIStyle InformationButton;
	public GUIStyle FacebookButton;
	public GUIStyle QuitButton;
	public GUIStyle SoundOff;
	public GUIStyle SoundOn;
	
	public GUIStyle MoreGames;
	
	public GUIStyle MoreGamesIOS;
	/// <summary>
	/// Back button on the information page; it returns to the main menu.
	/// </summary>
	public GUIStyle BackUp;
	
	/// <summary>
	/// Font for the "Score / 30" count drawn over the lock on the second level page.
	/// </summary>
	public GUIStyle LockLevelsStyle;
	
	/// <summary>
	/// Styles for the quit confirmation: the yes button, the no button and the question label.
	/// </summary>
	public GUIStyle ButtonQuit;
	public GUIStyle ButtonQuitNO;
	public GUIStyle Quitname;

	/// <summary>
	/// Style for the information text, which is drawn as a button whose click does nothing.
	/// </summary>
	public GUIStyle ButtonInformation;
	
	/// <summary>
	/// Chosen again before each level button from that level's lock state and star count, then
	/// handed to GUI.Button.
	/// </summary>
	private GUIStyle LevelTexture;


	private int Star;
	/// <summary>
	/// Screen width and height in pixels, refreshed at the top of each Update; every layout
	/// rectangle in OnGUI is built from them. They are static, so every instance shares them.
	/// </summary>
	public static float X;
	public static float Y;
	
	/// <summary>
	/// Sum of all thirty star counts as read in Start; 30 or more opens the second level page.
	/// </summary>
	private int Score;
	
	/// <summary>
	/// Saved star count per level, read from the keys Star1 to Star30. The style chain in OnGUI
	/// maps 0 to ButtonLevel, 1 to ButtonLevel1, 2 to ButtonLevel2 and anything above 2 to
	/// ButtonLevel3.
	/// </summary>
	public int Star1;public int Star2;
	public int Star3;public int Star4;
	public int Star5;public int Star6;
	public int Star7;public int Star8;
	public int Star9;public int Star10;
	public int Star11;public int Star12;
	public int Star13;public int Star14;
	public int Star15;public int Star16;
	public int Star17;public int Star18;
	public int Star19;public int Star20;
	public int Star21;public int Star22;
	public int Star23;public int Star24;
	public int Star25;public int Star26;
	public int Star27;public int Star28;
	public int Star29;public int Star30;
	
	/// <summary>
	/// Gate for the first page: level n (2 to 15) responds only when OpenLevel is at least n. Level
	/// 1 has no gate.
	/// </summary>
	public int OpenLevel;
	/// <summary>
	/// Same gate for levels 17 to 30 on the second page; level 16 needs only the star total.
	/// </summary>
	public int OpenLevel16;
	/// <summary>
	/// Width over height; above 1.58 the back and arrow buttons sit beside the level grid,
	/// otherwise in a row below it.
	/// </summary>
	public float K;
	
	/// <summary>
	/// Scale from 0 to 1 of the left and right page arrows. Update moves each toward 1 or 0 at 5
	/// per second, so a full grow or shrink takes about 0.2 seconds.
	/// </summary>
	public float LeftButtonSize;
	public float RightButtonSize;
	
	/// <summary>
	/// Wanted vertical page: -1 level select, 0 main menu, 1 information. Update eases CPM toward
	/// Y, 0 or -Y to match.
	/// </summary>
	public int MenuPosition;
	
	/// <summary>
	/// Wanted level page: 0 for the first grid, 1 for the second. CPL rests at 0 for page 0 and at
	/// -X for page 1.
	/// </summary>
	public int LevelPosition;

	/// <summary>
	/// Set to 50 when a swipe starts on the level select.
	/// </summary>
	public int LagMenu;		
	/// <summary>
	/// Vertical slide of the page stack. OnGUI draws the stack at y = -Y + CPM, so CPM = 0 shows
	/// the main menu, CPM = Y the level select and CPM = -Y the information page.
	/// </summary>
	public float CPM;
	
	/// <summary>
	/// Offsets that carry the corner buttons along with CPM. Update sets them to CPM or -CPM by
	/// direction, so the buttons of the page being left slide off and those of the page being
	/// entered slide in.
	/// </summary>
	public float CPBX;
	public float CPBY;

	public float ControlCPL;
	/// <summary>
	/// Finger travel: current touch x minus TLPC. While a finger is down on the level select, CPL
	/// follows it directly.
	/// </summary>
	public float TCPL;


	public Texture2D NameBT2;
	
	public Texture2D LockLevels;
	public Texture2D StyleDarkFon;
	
	/// <summary>
	/// Which page arrow is wanted. They are set only when CPL settles on a page: at page 0 only the
	/// right arrow, at page 1 only the left.
	/// </summary>
	public bool BackLeft;
	public bool BackRight;

	/// <summary>
	/// True while no swipe is in progress on the level select. The first touched frame clears it
	/// and records the start x; the first untouched frame after that evaluates the swipe and sets
	/// it again.
	/// </summary>
	public bool     		TouchEnable;
	/// <summary>
	/// When false, Update polls Input for a touch at the end of the frame.
	/// </summary>
	public bool     		TouchControl;

	/// <summary>
	/// False while the intro slide runs. CPM does not move and no main menu button acts until it
	/// becomes true.
	/// </summary>
	public bool GoToPlay;

	/// <summary>
	/// True while the quit confirmation is shown; the main menu buttons are then not drawn.
	/// </summary>
	public bool Exit;
	
	/// <summary>
	/// Horizontal touch position in pixels, or -10 when there is no accepted touch. Update resets
	/// it to -10 before polling, so a value above 0 means a finger is down.
	/// </summary>
	public float TouchScreen;
	/// <summary>
	/// Latest x of the current swipe; compared with TLPC when the finger lifts.
	/// </summary>
	public float TouchLevelPosition;
	/// <summary>
	/// Start x of the current swipe. Outside the level select it follows TouchScreen every frame,
	/// so entering the level select never begins with a leftover offset.
	/// </summary>
	public float TLPC;
	/// <summary>
	/// Intro offset in pixels. It starts at the screen height and falls by Y per second, so the
	/// intro takes about one second; the title comes down and the menu buttons come up by this
	/// amount.
	/// </summary>
	public float CPBTN;
	
	/// <summary>
	/// Horizontal scroll of the two-page level strip, from 0 for the first page to -X for the
	/// second; while dragging it may go past either end. Static, so every instance shares it.
	/// </summary>
	public static float CPL;
	
	/// <summary>
	/// 1 means muted and 0 means sound on, as saved under the key VolumeOffOn. PlayerPrefs.GetInt
	/// returns 0 for a missing key, so sound starts on.
	/// </summary>
	private int VolumeOffOn;
	
	/// <summary>
	/// Read from the key History. While it is 0 or less, level 1 loads "History" instead of
	/// "Level1".
	/// </summary>
	private int History;
	
	/// <summary>
	/// Shows two extra buttons in OnGUI that overwrite the saved progress.
	/// </summary>
	public bool SubButton;
	
	/// <summary>
	/// Chooses what fills the lower-left slot of the main menu. When false, that slot holds an
	/// external link and a separate corner button opens information. When true, the information
	/// button moves into that slot.
	/// </summary>
	public bool SlideME;
	
	/// <summary>
	/// Value written to every star key by the two SubButton buttons.
	/// </summary>
	private int Three;

	
	/// <summary>
	/// Resets every page to its resting place, applies the saved sound setting and loads progress.
	/// It runs once, so progress written later by the SubButton buttons shows only after the scene
	/// is loaded again.
	/// </summary>
	private void Start()
	{
		LevelPosition = 0;
		MenuPosition = 0;
		CPM = 0;
		
		
		CPBX = CPBY = 0;
		CPL = 0;
	
		// Values other than 0 or 1 leave AudioListener.volume as it was.
		VolumeOffOn = PlayerPrefs.GetInt("VolumeOffOn");
		if(VolumeOffOn == 1)
		{
			AudioListener.volume = 0;
		}
		if(VolumeOffOn == 0)
		{
			AudioListener.volume = 1;
		}
		
		
		Exit = false;
		GoToPlay = false;
		// The intro starts with the menu pushed a full screen height away; Update runs it down to
		// 0.
		CPBTN = Screen.height;
		
			History = PlayerPrefs.GetInt("History");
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
			
			// Example: three stars on each of ten levels gives 30, which opens the second page.
			Score = Star1 + Star2 + Star3 + Star4 + Star5 + Star6 + Star7 + Star8 + Star9 + Star10 + Star11 + Star12 + Star13 + Star14 + 
			Star15 + Star16 + Star17 + Star18 + Star19 + Star20 + Star21 + Star22 + Star23 + Star24 + Star25 + Star26 + Star27 +
			Star28 + Star29 + Star30;
			
			OpenLevel = PlayerPrefs.GetInt("OpenLevel");
			OpenLevel16 = PlayerPrefs.GetInt("OpenLevel16");

			
	}
	
	/// <summary>
	/// Per frame: refresh the screen size, run the intro, ease CPM toward the chosen page and
	/// animate the arrows. It then handles swiping on the level select and finally polls a touch
	/// for the next frame.
	/// </summary>
	private void Update()
	{
		X = Screen.width;
		Y = Screen.height;
		K = X/Y;
		
		if(!GoToPlay)
		{
			// Example at a height of 600: CPBTN drops by 600 per second, about 10 per frame at 60
			// frames per second. The last step may go below zero; the else clamps it to 0 and ends
			// the intro.
			if(CPBTN > 0)
			{
				CPBTN = CPBTN - Y * Time.deltaTime;
			}
			else
			{
				CPBTN = 0;
				GoToPlay = true;
			}
		}
		
		if(GoToPlay == true)
		{
		// Level select: raise CPM toward Y at Y per second and clamp. CPBX and CPBY both equal
		// CPM, so the back button at x Y/50 - Y + CPBX arrives at Y/50 when CPM reaches Y.
		if(MenuPosition == -1)
		{
			if(CPM < Y)
			{
				CPM = CPM	 + Y * Time.deltaTime;
			}else{CPM = Y;}
			CPBX = CPM;CPBY = CPM;
		}
		
		// Main menu: CPM may come from above (level select) or below (information), so each side
		// is eased separately. Each else branch snaps CPM to 0 once it is within one frame's step,
		// which stops it from stepping back and forth across zero.
		if(MenuPosition == 0)
		{
			if(CPM>0)
			{
				CPM = CPM - Y * Time.deltaTime;
				CPBX = CPM;
				CPBY = CPM;
			}else
			if(CPM>0 - Y * Time.deltaTime)
			{
				CPM = 0; 
				CPBX = CPM;
				CPBY = CPM;
				
			}
			
			
			// Coming back from the information page, CPBX takes -CPM, which runs from Y down to 0,
			// so the information back button slides off to the left.
			if(CPM<0)
			{
				CPM = CPM + Y * Time.deltaTime;CPBX = -CPM;CPBY = CPM;
			}else
			if(CPM<Y * Time.deltaTime)
			{
				CPM = 0; CPBX = -CPM;CPBY = CPM;

			}

		}

		// Y/Y is 1 for any nonzero height, so this branch is the information page. CPM falls to
		// -Y; CPBX is -CPM and grows to Y, while CPBY follows CPM down to -Y.
		if(MenuPosition == Y/Y)
		{
			if(CPM > -Y)
			{
				CPM = CPM - Y * Time.deltaTime;
			}else{CPM = -Y;}
			CPBX = -CPM;CPBY = CPM;
		}
		}
		
		
		// Grow each arrow toward full size while it is wanted and shrink it otherwise, clamping at
		// 1 and 0.
		if(BackLeft)
		{
			if(LeftButtonSize < 1)
			{
				LeftButtonSize = LeftButtonSize + 5 * Time.deltaTime;
			}else{LeftButtonSize = 1;}
		}else{if(LeftButtonSize > 0){LeftButtonSize = LeftButtonSize - 5 * Time.deltaTime;}else{LeftButtonSize = 0;};}
		
		if(BackRight)
		{
			if(RightButtonSize < 1)
			{
				RightButtonSize = RightButtonSize + 5 * Time.deltaTime;
			}else{RightButtonSize = 1;}
		}else{if(RightButtonSize > 0){RightButtonSize = RightButtonSize - 5 * Time.deltaTime;}else{RightButtonSize = 0;};}
		
		
		
		
		
		
		
		// Off the level select the swipe start tracks the touch.
		if(MenuPosition != -1)
		{
	      TLPC = TouchScreen;
		}
		if(MenuPosition == -1)
		{
		// Finger down: on the first frame of the swipe, record the start x in TLPC; on every frame
		// keep the latest x.
		if(TouchScreen > 0)
	    {
			
      if(TouchEnable)
      {       
       TLPC = TouchScreen;
		
		LagMenu = 50;
		
      }
			TouchEnable = false;
      TouchLevelPosition = TouchScreen;
      
      
    }
     else
     {
        // Finger just lifted: a swipe counts only past Y/5. Example at height 600: from x 500 to
        // 370 is 130 px left, more than 120, so page 0 turns to page 1. A 100 px swipe leaves
        // LevelPosition alone and CPL eases back.
        if(!TouchEnable)
		{
			if(TouchLevelPosition < TLPC - Y /5 && LevelPosition == 0)
			{
				LevelPosition = 1;
				
			}
		
			if(TouchLevelPosition > TLPC + Y /5 && LevelPosition == 1)
			{
				LevelPosition = 0;
				
			}
		}
    
			TouchEnable = true;

			
     }
			
		}
			
			// Only the drag branch below reads this value.
			TCPL = TouchScreen - TLPC;
			
			if(MenuPosition == -1)
			{
		// With no finger down, CPL eases back to the resting place of LevelPosition. From the near
		// side it moves at X per second; from past the end it returns at X/2 per second.
		if(TouchScreen < 0)
	    {
			
			//Делаем фиксацию у конца экрана
			//Работаем от куда идет движение

			if(LevelPosition == 0)
			{
				if(CPL < 0)
				{
					CPL += X * Time.deltaTime;
				}
				if(CPL > 0)
				{
					CPL -= X/2 * Time.deltaTime;
				}
				
				// The snap lands CPL exactly on 0, which the equality test further down depends
				// on, and shows only the arrow toward the other page.
				if(CPL < X * Time.deltaTime && CPL > 0 - X * Time.deltaTime)
				{
					CPL  = 0;
					BackLeft = false;
					BackRight = true;
				}
			}	
			if(LevelPosition == 1)
			{
				if(CPL > -X)
				{
					CPL -= X * Time.deltaTime;
				}
				
				if(CPL < -X)
				{
					CPL += X/2 * Time.deltaTime;
				}
				
				// Same snap for the second page, landing exactly on -X.
				if(CPL < -X + X * Time.deltaTime && CPL > -X - X * Time.deltaTime)
				{
					CPL  = -X;
					BackLeft = true;
					BackRight = false;
				}
			}	
			
		}else{
			
			//тут делаем плавное движение пальцем
				if(LevelPosition == 0){CPL = TCPL;}
				// On page 1 the drag is measured from -X: a drag of d pixels to the right gives
				// CPL = -X + d.
				if(LevelPosition == 1){CPL = -X + TCPL;}
		}
			}
			// The touch is cleared each frame; it is set again below only if a new touch is read.
			TouchScreen = -10;
		
		// The snaps above assign exactly 0 or -X, which is what makes this equality test
		// reachable.
		if(CPL == 0 || CPL == -X)
		{
			TouchControl = false;
		}
		
		if(TouchControl == false)
		{
			TouchControl = true;
			// Screen touch coordinates start at the bottom left, as Unity uses them. With no
			// finger down TouchControl stays set, so the next touch is read once CPL rests on a
			// page.
			if(Input.touchCount > 0)
			{
				TouchScreen = Input.touches[0].position.x;
				TouchControl = false;
			}
		}
		
			// Only touches in a centred band Y wide count. Example at 1280 by 720: the band runs
			// from x 280 to 1000. Touches in the band but within the bottom sixth of the screen,
			// where the narrow-layout back and arrow buttons sit, are also dropped.
			if(TouchScreen < X / 2f - Y/2 || TouchScreen > X / 2f + Y/2)
			{
				TouchScreen = -10;
			}else
			if(Input.touches[0].position.y < Y/2 - Y / 3)
			{
				TouchScreen = -10;
			}
	}
	
	/// <summary>
	/// Draws everything on each GUI event from the state Update left. One outer group holds the
	/// vertical stack; inside it are the level select (with its scrolling strip and two grids), the
	/// main menu and the information page. Each group's origin is relative to its parent, so every
	/// rectangle is in its own page's coordinates.
	/// </summary>
	private void OnGUI()
	{
		// Integer division of the pixel height: at 720 the font size is 48.
		ButtonLevelOff.fontSize = Screen.height / 15;
		LockLevelsStyle.fontSize = Screen.height / 15;
		ButtonLevel.fontSize = Screen.height / 15;
		ButtonLevel1.fontSize = Screen.height / 15;
		ButtonLevel2.fontSize = Screen.height / 15;
		ButtonLevel3.fontSize = Screen.height / 15;
		NameLocationTexture.fontSize = Screen.height / 15;
		
		// The outer group is three screens tall: the level select at 0, the main menu at Y - Y/10
		// and the information page at 2Y - Y/10.
		GUI.BeginGroup(new Rect(0, -Y + CPM, X, Y *3));
		
			GUI.BeginGroup(new Rect(0, 0, X, Y + Y/10));
			
				// Twice the screen width holds both grids side by side; its x is CPL, so CPL = -X
				// shows the second grid.
				GUI.BeginGroup(new Rect(CPL, 0, X * 2, Y + Y/10));
					
					//Рисуем 1 кнопку
					GUI.BeginGroup(new Rect(X-X/2-Y * 0.9f, Y - Y/2 - Y/2, Y * 1.8f, Y));
						
						// Page title, drawn as a button whose click does nothing. The grid group
						// is 1.8Y wide and centred at X/2 - 0.9Y, so 0.9Y is its midline.
						GUI.Button(new Rect(0.9f * Y - Y/1.8f/2, Y/2 - Y/2.1f, Y/1.8f, Y/8), "" + LanguageLabel.Summer, NameLocationTexture);
						
						// The ifs cascade and the last match wins, so 3 or more stars picks
						// ButtonLevel3.
						if(Star1 == 0){LevelTexture = ButtonLevel;}
						if(Star1 > 0){LevelTexture = ButtonLevel1;}
						if(Star1 > 1){LevelTexture = ButtonLevel2;}
						if(Star1 > 2){LevelTexture = ButtonLevel3;}
						
						// Grid example at height 600: buttons are 100 px squares. The five columns
						// start at 200, 345, 490, 635 and 780 and the three rows at 105, 250 and
						// 395, so neighbours are 145 apart and the middle column is centred on
						// 0.9Y = 540.
						if(GUI.Button(new Rect(0.9f * Y - Y/6 - Y/2.5f, Y/2 - Y/6 + Y/24 - Y/5, Y/6, Y/6), "1", LevelTexture))
						{
							
							// Level 1 is always open; while History is 0 or less it loads
							// "History" instead.
							if(History > 0)
							{
							// Every level button does the same steps: flag a click sound, set
							// AdmobTestUI.BigAdv to 0, store the level name in LoadLevel and load
							// the "Proba" scene. LoadLevel.Zyma is false for levels 1 to 15 and
							// true for 16 to 30.
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level1";Application.LoadLevel("Proba");LoadLevel.Zyma = false;
							}else{
								
								Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "History";Application.LoadLevel("Proba");LoadLevel.Zyma = false;
								}
							
						}
						
						// A locked level still gets a button. GUI.Button is called first, so it is
						// drawn and takes the click, and the OpenLevel test after && then discards
						// it.
						if(OpenLevel < 2)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star2 == 0){LevelTexture = ButtonLevel;}
							if(Star2 > 0){LevelTexture = ButtonLevel1;}
							if(Star2 > 1){LevelTexture = ButtonLevel2;}
							if(Star2 > 2){LevelTexture = ButtonLevel3;}
						}
						
						if(GUI.Button(new Rect(0.9f * Y - Y/6 + Y/24 - Y/5, Y/2 - Y/6 + Y/24 - Y/5, Y/6, Y/6), "2", LevelTexture) && OpenLevel >= 2)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level2";Application.LoadLevel("Proba");LoadLevel.Zyma = false;
						}
						
						if(OpenLevel < 3)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star3 == 0){LevelTexture = ButtonLevel;}
							if(Star3 > 0){LevelTexture = ButtonLevel1;}
							if(Star3 > 1){LevelTexture = ButtonLevel2;}
							if(Star3 > 2){LevelTexture = ButtonLevel3;}
						}
						if(GUI.Button(new Rect(0.9f * Y - Y/12, Y/2 - Y/6 + Y/24 - Y/5, Y/6, Y/6), "3", LevelTexture) && OpenLevel >= 3)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level3";Application.LoadLevel("Proba");LoadLevel.Zyma = false;
						}
						
						if(OpenLevel < 4)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star4 == 0){LevelTexture = ButtonLevel;}
							if(Star4 > 0){LevelTexture = ButtonLevel1;}
							if(Star4 > 1){LevelTexture = ButtonLevel2;}
							if(Star4 > 2){LevelTexture = ButtonLevel3;}
						}
						if(GUI.Button(new Rect(0.9f * Y + Y/6 + Y/5 - Y/24 - Y/6, Y/2 - Y/6 + Y/24 - Y/5, Y/6, Y/6), "4", LevelTexture) && OpenLevel >= 4)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level4";Application.LoadLevel("Proba");LoadLevel.Zyma = false;
						}
						
						if(OpenLevel < 5)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star5 == 0){LevelTexture = ButtonLevel;}
							if(Star5 > 0){LevelTexture = ButtonLevel1;}
							if(Star5 > 1){LevelTexture = ButtonLevel2;}
							if(Star5 > 2){LevelTexture = ButtonLevel3;}
						}
						
						if(GUI.Button(new Rect(0.9f * Y + Y/6 + Y/2.5f - Y/6, Y/2 - Y/6 + Y/24 - Y/5, Y/6, Y/6), "5", LevelTexture) && OpenLevel >= 5)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level5";Application.LoadLevel("Proba");LoadLevel.Zyma = false;
						}
						
						
						if(OpenLevel < 6)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star6 == 0){LevelTexture = ButtonLevel;}
							if(Star6 > 0){LevelTexture = ButtonLevel1;}
							if(Star6 > 1){LevelTexture = ButtonLevel2;}
							if(Star6 > 2){LevelTexture = ButtonLevel3;}
						}
						
						if(GUI.Button(new Rect(0.9f * Y - Y/6 - Y/2.5f, Y/2 - Y/12, Y/6, Y/6), "6", LevelTexture) && OpenLevel >= 6)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level6";Application.LoadLevel("Proba");LoadLevel.Zyma = false;
						}
						
						if(OpenLevel < 7)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star7 == 0){LevelTexture = ButtonLevel;}
							if(Star7 > 0){LevelTexture = ButtonLevel1;}
							if(Star7 > 1){LevelTexture = ButtonLevel2;}
							if(Star7 > 2){LevelTexture = ButtonLevel3;}
						}
						
						if(GUI.Button(new Rect(0.9f * Y - Y/6 + Y/24 - Y/5, Y/2 - Y/12, Y/6, Y/6), "7", LevelTexture) && OpenLevel >= 7)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level7";Application.LoadLevel("Proba");LoadLevel.Zyma = false;
						}
						
						if(OpenLevel < 8)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star8 == 0){LevelTexture = ButtonLevel;}
							if(Star8 > 0){LevelTexture = ButtonLevel1;}
							if(Star8 > 1){LevelTexture = ButtonLevel2;}
							if(Star8 > 2){LevelTexture = ButtonLevel3;}
						}
						
						if(GUI.Button(new Rect(0.9f * Y - Y/12, Y/2 - Y/12, Y/6, Y/6), "8", LevelTexture) && OpenLevel >= 8)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level8";Application.LoadLevel("Proba");LoadLevel.Zyma = false;
						}
						
						if(OpenLevel < 9)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star9 == 0){LevelTexture = ButtonLevel;}
							if(Star9 > 0){LevelTexture = ButtonLevel1;}
							if(Star9 > 1){LevelTexture = ButtonLevel2;}
							if(Star9 > 2){LevelTexture = ButtonLevel3;}
						}
						
						if(GUI.Button(new Rect(0.9f * Y + Y/6 + Y/5 - Y/24 - Y/6, Y/2 - Y/12, Y/6, Y/6), "9", LevelTexture) && OpenLevel >= 9)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level9";Application.LoadLevel("Proba");LoadLevel.Zyma = false;
						}
						
						if(OpenLevel < 10)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star10 == 0){LevelTexture = ButtonLevel;}
							if(Star10 > 0){LevelTexture = ButtonLevel1;}
							if(Star10 > 1){LevelTexture = ButtonLevel2;}
							if(Star10 > 2){LevelTexture = ButtonLevel3;}
						}
						
						if(GUI.Button(new Rect(0.9f * Y + Y/6 + Y/2.5f - Y/6, Y/2 - Y/12, Y/6, Y/6), "10", LevelTexture) && OpenLevel >= 10)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level10";Application.LoadLevel("Proba");LoadLevel.Zyma = false;
						}
						
						
						
						
						
						if(OpenLevel < 11)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star11 == 0){LevelTexture = ButtonLevel;}
							if(Star11 > 0){LevelTexture = ButtonLevel1;}
							if(Star11 > 1){LevelTexture = ButtonLevel2;}
							if(Star11 > 2){LevelTexture = ButtonLevel3;}
						}
						
						if(GUI.Button(new Rect(0.9f * Y - Y/6 - Y/2.5f, Y/2 + Y/6 + Y/5 - Y/24 - Y/6, Y/6, Y/6), "11", LevelTexture) && OpenLevel >= 11)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level11";Application.LoadLevel("Proba");LoadLevel.Zyma = false;
						}
						
						if(OpenLevel < 12)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star12 == 0){LevelTexture = ButtonLevel;}
							if(Star12 > 0){LevelTexture = ButtonLevel1;}
							if(Star12 > 1){LevelTexture = ButtonLevel2;}
							if(Star12 > 2){LevelTexture = ButtonLevel3;}
						}
						
						if(GUI.Button(new Rect(0.9f * Y - Y/6 + Y/24 - Y/5, Y/2 + Y/6 + Y/5 - Y/24 - Y/6, Y/6, Y/6), "12", LevelTexture) && OpenLevel >= 12)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level12";Application.LoadLevel("Proba");LoadLevel.Zyma = false;
						}
						
						if(OpenLevel < 13)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star13 == 0){LevelTexture = ButtonLevel;}
							if(Star13 > 0){LevelTexture = ButtonLevel1;}
							if(Star13 > 1){LevelTexture = ButtonLevel2;}
							if(Star13 > 2){LevelTexture = ButtonLevel3;}
						}
						if(GUI.Button(new Rect(0.9f * Y - Y/12, Y/2  + Y/6 + Y/5 - Y/24 - Y/6, Y/6, Y/6), "13", LevelTexture) && OpenLevel >= 13)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level13";Application.LoadLevel("Proba");LoadLevel.Zyma = false;
						}
						
						if(OpenLevel < 14)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star14 == 0){LevelTexture = ButtonLevel;}
							if(Star14 > 0){LevelTexture = ButtonLevel1;}
							if(Star14 > 1){LevelTexture = ButtonLevel2;}
							if(Star14 > 2){LevelTexture = ButtonLevel3;}
						}
						// Row three is written here as Y/2 + Y/5 - Y/24, which gives the same y as
						// Y/2 + Y/6 + Y/5 - Y/24 - Y/6 on the other row-three buttons.
						if(GUI.Button(new Rect(0.9f * Y + Y/6 + Y/5 - Y/24 - Y/6, Y/2  + Y/5 - Y/24, Y/6, Y/6), "14", LevelTexture) && OpenLevel >= 14)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level14";Application.LoadLevel("Proba");LoadLevel.Zyma = false;
						}
						
						if(OpenLevel < 15)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star15 == 0){LevelTexture = ButtonLevel;}
							if(Star15 > 0){LevelTexture = ButtonLevel1;}
							if(Star15 > 1){LevelTexture = ButtonLevel2;}
							if(Star15 > 2){LevelTexture = ButtonLevel3;}
						}
						if(GUI.Button(new Rect(0.9f * Y + Y/6 + Y/2.5f - Y/6, Y/2  + Y/6 + Y/5 - Y/24 - Y/6, Y/6, Y/6), "15", LevelTexture) && OpenLevel >= 15)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level15";Application.LoadLevel("Proba");LoadLevel.Zyma = false;
						}
						
					GUI.EndGroup();
					//Конец первой кнопки
					
					
					//Рисуем 2 кнопку
					GUI.BeginGroup(new Rect(X-X/2-Y * 0.9f + X, Y - Y/2 - Y/2, Y * 1.8f, Y));
					
						// Second grid, placed one screen width to the right of the first inside
						// the strip.
						GUI.Button(new Rect(0.9f * Y - Y/1.8f/2, Y/2 - Y/2.1f, Y/1.8f, Y/8), "" + LanguageLabel.Winter, NameLocationTexture);
						// The whole second grid appears only once the saved star total reaches 30;
						// below that a lock and the running count are drawn instead. Level 16 has
						// no OpenLevel16 test.
						if(Score >=30)
						{
							if(Star16 == 0){LevelTexture = ButtonLevel;}
							if(Star16 > 0){LevelTexture = ButtonLevel1;}
							if(Star16 > 1){LevelTexture = ButtonLevel2;}
							if(Star16 > 2){LevelTexture = ButtonLevel3;}
					
							if(GUI.Button(new Rect(0.9f * Y - Y/6 - Y/2.5f, Y/2 - Y/6 + Y/24 - Y/5, Y/6, Y/6), "16", LevelTexture))
							{	
								Sound.ControlButtonClick = 1;
								AdmobTestUI.BigAdv = 0;
								LoadLevel.level_Name = "Level16";Application.LoadLevel("Proba");LoadLevel.Zyma = true;
							}

						
						// Levels 17 to 30 are gated by OpenLevel16 with the same n-or-higher rule
						// as the first page.
						if(OpenLevel16 < 17)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star17 == 0){LevelTexture = ButtonLevel;}
							if(Star17 > 0){LevelTexture = ButtonLevel1;}
							if(Star17 > 1){LevelTexture = ButtonLevel2;}
							if(Star17 > 2){LevelTexture = ButtonLevel3;}
						}
						if(GUI.Button(new Rect(0.9f * Y - Y/6 + Y/24 - Y/5, Y/2 - Y/6 + Y/24 - Y/5, Y/6, Y/6), "17", LevelTexture) && OpenLevel16 >= 17)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level17";Application.LoadLevel("Proba");LoadLevel.Zyma = true;
						}
						
						
						
						if(OpenLevel16 < 18)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star18 == 0){LevelTexture = ButtonLevel;}
							if(Star18 > 0){LevelTexture = ButtonLevel1;}
							if(Star18 > 1){LevelTexture = ButtonLevel2;}
							if(Star18 > 2){LevelTexture = ButtonLevel3;}
						}
						if(GUI.Button(new Rect(0.9f * Y - Y/12, Y/2 - Y/6 + Y/24 - Y/5, Y/6, Y/6), "18", LevelTexture) && OpenLevel16 >= 18)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level18";Application.LoadLevel("Proba");LoadLevel.Zyma = true;
						}
						
						
						
						if(OpenLevel16 < 19)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star19 == 0){LevelTexture = ButtonLevel;}
							if(Star19 > 0){LevelTexture = ButtonLevel1;}
							if(Star19 > 1){LevelTexture = ButtonLevel2;}
							if(Star19 > 2){LevelTexture = ButtonLevel3;}
						}
						if(GUI.Button(new Rect(0.9f * Y + Y/6 + Y/5 - Y/24 - Y/6, Y/2 - Y/6 + Y/24 - Y/5, Y/6, Y/6), "19", LevelTexture) && OpenLevel16 >= 19)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level19";Application.LoadLevel("Proba");LoadLevel.Zyma = true;
						}
						
						
						
						if(OpenLevel16 < 20)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star20 == 0){LevelTexture = ButtonLevel;}
							if(Star20 > 0){LevelTexture = ButtonLevel1;}
							if(Star20 > 1){LevelTexture = ButtonLevel2;}
							if(Star20 > 2){LevelTexture = ButtonLevel3;}
						}
						
						if(GUI.Button(new Rect(0.9f * Y + Y/6 + Y/2.5f - Y/6, Y/2 - Y/6 + Y/24 - Y/5, Y/6, Y/6), "20", LevelTexture) && OpenLevel16 >= 20)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level20";Application.LoadLevel("Proba");LoadLevel.Zyma = true;
						}
						
						
						
						if(OpenLevel16 < 21)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star21 == 0){LevelTexture = ButtonLevel;}
							if(Star21 > 0){LevelTexture = ButtonLevel1;}
							if(Star21 > 1){LevelTexture = ButtonLevel2;}
							if(Star21 > 2){LevelTexture = ButtonLevel3;}
						}
						if(GUI.Button(new Rect(0.9f * Y - Y/6 - Y/2.5f, Y/2 - Y/12, Y/6, Y/6), "21", LevelTexture) && OpenLevel16 >= 21)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level21";Application.LoadLevel("Proba");LoadLevel.Zyma = true;
						}
						
						
						
						
						if(OpenLevel16 < 22)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star22 == 0){LevelTexture = ButtonLevel;}
							if(Star22 > 0){LevelTexture = ButtonLevel1;}
							if(Star22 > 1){LevelTexture = ButtonLevel2;}
							if(Star22 > 2){LevelTexture = ButtonLevel3;}
						}

						if(GUI.Button(new Rect(0.9f * Y - Y/6 + Y/24 - Y/5, Y/2 - Y/12, Y/6, Y/6), "22", LevelTexture) && OpenLevel16 >= 22)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level22";Application.LoadLevel("Proba");LoadLevel.Zyma = true;
						}
						
						
						
						
						if(OpenLevel16 < 23)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star23 == 0){LevelTexture = ButtonLevel;}
							if(Star23 > 0){LevelTexture = ButtonLevel1;}
							if(Star23 > 1){LevelTexture = ButtonLevel2;}
							if(Star23 > 2){LevelTexture = ButtonLevel3;}
						}
						
						if(GUI.Button(new Rect(0.9f * Y - Y/12, Y/2 - Y/12, Y/6, Y/6), "23", LevelTexture) && OpenLevel16 >= 23)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level23";Application.LoadLevel("Proba");LoadLevel.Zyma = true;
						}
						
						
						
						
						
						if(OpenLevel16 < 24)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star24 == 0){LevelTexture = ButtonLevel;}
							if(Star24 > 0){LevelTexture = ButtonLevel1;}
							if(Star24 > 1){LevelTexture = ButtonLevel2;}
							if(Star24 > 2){LevelTexture = ButtonLevel3;}
						}
						
						if(GUI.Button(new Rect(0.9f * Y + Y/6 + Y/5 - Y/24 - Y/6, Y/2 - Y/12, Y/6, Y/6), "24", LevelTexture) && OpenLevel16 >= 24)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level24";Application.LoadLevel("Proba");LoadLevel.Zyma = true;
						}
						
						
						
						
						
						if(OpenLevel16 < 25)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star25 == 0){LevelTexture = ButtonLevel;}
							if(Star25 > 0){LevelTexture = ButtonLevel1;}
							if(Star25 > 1){LevelTexture = ButtonLevel2;}
							if(Star25 > 2){LevelTexture = ButtonLevel3;}
						}
						
						if(GUI.Button(new Rect(0.9f * Y + Y/6 + Y/2.5f - Y/6, Y/2 - Y/12, Y/6, Y/6), "25", LevelTexture) && OpenLevel16 >= 25)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level25";Application.LoadLevel("Proba");LoadLevel.Zyma = true;
						}
						
						
						
						
						if(OpenLevel16 < 26)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star26 == 0){LevelTexture = ButtonLevel;}
							if(Star26 > 0){LevelTexture = ButtonLevel1;}
							if(Star26 > 1){LevelTexture = ButtonLevel2;}
							if(Star26 > 2){LevelTexture = ButtonLevel3;}
						}
						if(GUI.Button(new Rect(0.9f * Y - Y/6 - Y/2.5f, Y/2 + Y/6 + Y/5 - Y/24 - Y/6, Y/6, Y/6), "26", LevelTexture) && OpenLevel16 >= 26)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level26";Application.LoadLevel("Proba");LoadLevel.Zyma = true;
						}
						
						
						
						
						if(OpenLevel16 < 27)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star27 == 0){LevelTexture = ButtonLevel;}
							if(Star27 > 0){LevelTexture = ButtonLevel1;}
							if(Star27 > 1){LevelTexture = ButtonLevel2;}
							if(Star27 > 2){LevelTexture = ButtonLevel3;}
						}
						
						if(GUI.Button(new Rect(0.9f * Y - Y/6 + Y/24 - Y/5, Y/2 + Y/6 + Y/5 - Y/24 - Y/6, Y/6, Y/6), "27", LevelTexture) && OpenLevel16 >= 27)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level27";Application.LoadLevel("Proba");LoadLevel.Zyma = true;
						}
						
						
						
						
						
						if(OpenLevel16 < 28)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star28 == 0){LevelTexture = ButtonLevel;}
							if(Star28 > 0){LevelTexture = ButtonLevel1;}
							if(Star28 > 1){LevelTexture = ButtonLevel2;}
							if(Star28 > 2){LevelTexture = ButtonLevel3;}
						}
						
						if(GUI.Button(new Rect(0.9f * Y - Y/12, Y/2  + Y/6 + Y/5 - Y/24 - Y/6, Y/6, Y/6), "28", LevelTexture) && OpenLevel16 >= 28)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level28";Application.LoadLevel("Proba");LoadLevel.Zyma = true;
						}
						
						
						
						if(OpenLevel16 < 29)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star29 == 0){LevelTexture = ButtonLevel;}
							if(Star29 > 0){LevelTexture = ButtonLevel1;}
							if(Star29 > 1){LevelTexture = ButtonLevel2;}
							if(Star29 > 2){LevelTexture = ButtonLevel3;}
						}
						
						if(GUI.Button(new Rect(0.9f * Y + Y/6 + Y/5 - Y/24 - Y/6, Y/2  + Y/5 - Y/24, Y/6, Y/6), "29", LevelTexture) && OpenLevel16 >= 29)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level29";Application.LoadLevel("Proba");LoadLevel.Zyma = true;
						}
						
						
						
						
						if(OpenLevel16 < 30)
						{
							LevelTexture = ButtonLevelOff;
						}else{
							if(Star30 == 0){LevelTexture = ButtonLevel;}
							if(Star30 > 0){LevelTexture = ButtonLevel1;}
							if(Star30 > 1){LevelTexture = ButtonLevel2;}
							if(Star30 > 2){LevelTexture = ButtonLevel3;}
						}
						if(GUI.Button(new Rect(0.9f * Y + Y/6 + Y/2.5f - Y/6, Y/2  + Y/6 + Y/5 - Y/24 - Y/6, Y/6, Y/6), "30", LevelTexture) && OpenLevel16 >= 30)
						{
							Sound.ControlButtonClick = 1;
							AdmobTestUI.BigAdv = 0;
							LoadLevel.level_Name = "Level30";Application.LoadLevel("Proba");LoadLevel.Zyma = true;
						}
						
						}else
						{
							// Example: with 24 stars saved the label reads "24 / 30".
							GUI.DrawTexture(new Rect(0.9f * Y - Y / 3, Y / 2 - Y / 3, Y / 1.5f, Y / 1.5f), LockLevels);
							GUI.Label(new Rect(0.9f * Y - Y / 3, Y / 2 - Y / 4, Y / 1.5f, Y / 1.5f), Score + " / 30", LockLevelsStyle);
						}
						
					GUI.EndGroup();
					//Конец 2 кнопки
					
	
				GUI.EndGroup();
				
				
			
			// Example: at 1280 by 720 K is about 1.78 and takes this layout; at 1024 by 768 it is
			// about 1.33 and takes the else layout.
			if(K > 1.58f)
	{

				// With CPBX = CPBY = CPM = Y on the level select, this lands at x Y/50 and y Y -
				// Y/50 - Y/8, the lower left corner; as CPM falls it slides out down and to the
				// left.
				if(GUI.Button(new Rect(X - X + Y/50 - Y + CPBX, Y - Y /50 - Y/8 + Y - CPBY, Y/8, Y/8), "", ButtonBack))
				{
					Sound.ControlButtonClick = 1;
					MenuPosition = 0;
				}
				
				//Левая кнопка
				if(GUI.Button(new Rect(X/2 - Y/1.4f - LeftButtonSize *Y/16, Y/2 - LeftButtonSize*Y/16, LeftButtonSize *Y/8, LeftButtonSize *Y/8), "", ButtonLeft))
				{
					Sound.ControlButtonClick = 1;
					// The arrow rectangles subtract half their scaled size from a fixed centre, so
					// they grow and shrink in place. A click only sets LevelPosition; Update then
					// eases CPL to that page and swaps the arrows.
					LevelPosition = 0;
				}
				//Правая кнопка
				if(GUI.Button(new Rect(X/2 + Y/1.4f - RightButtonSize *Y/16, Y/2 - RightButtonSize*Y/16, RightButtonSize *Y/8, RightButtonSize *Y/8), "", ButtonRight))
				{
					Sound.ControlButtonClick = 1;
					LevelPosition = 1;
				}
				
	}else
	{
		
		
		// On narrow screens the back button and arrows sit in a bottom row below the grid, and
		// this back button does not move with CPBX or CPBY.
		if(GUI.Button(new Rect(X/2 - Y/7 - Y/2.5f, Y- Y /50 - Y/8, Y/8, Y/8), "", ButtonBack))
				{
					Sound.ControlButtonClick = 1;
					MenuPosition = 0;
				}
		
		if(GUI.Button(new Rect(X/2 + Y/6 + Y/5 - Y/24 - Y/7 + Y/16 - LeftButtonSize *Y/16, Y - Y /50 - Y/16 - LeftButtonSize *Y/16, LeftButtonSize *Y/8, LeftButtonSize *Y/8), "", ButtonLeft))
				{
					Sound.ControlButtonClick = 1;
					LevelPosition = 0;
				}
				//Правая кнопка
				if(GUI.Button(new Rect(X/2 + Y/6 + Y/2.5f - Y/7 + Y/16 - RightButtonSize *Y/16,Y - Y /50 - RightButtonSize *Y/16 - Y/16, RightButtonSize *Y/8, RightButtonSize *Y/8), "", ButtonRight))
				{
					Sound.ControlButtonClick = 1;
					LevelPosition = 1;
				}
		}
		
		GUI.EndGroup();
				
			
			
				if(!Exit)
				{
				// Main menu group, Y - Y/10 down the stack; at CPM = 0 it starts Y/10 above the
				// top of the screen.
				GUI.BeginGroup(new Rect(  0 , Y - Y/10 , X , Y + Y/5 ));
				// The title sits CPBTN higher during the intro and comes down as CPBTN falls to 0,
				// while the inner group below starts CPBTN lower and comes up.
				GUI.DrawTexture(new Rect(X/2-Y/2, Y/8 - CPBTN, Y, Y/2.26f), NameBT2);
				
					// Every main menu button also requires GoToPlay and no open dialog, so none
					// responds during the intro.
					GUI.BeginGroup(new Rect(  0 , CPBTN , X , Y + Y/5 ));
					//Начать игру
					if(GUI.Button(new Rect(X/2-Y/6, Y/2+Y/6, Y/3, Y/3), "", PlayMenuLevel) && GoToPlay == true && Exit == false)
					{
						Sound.ControlButtonClick = 1;
						
						// Only MenuPosition changes here; Update then slides CPM up to Y.
						MenuPosition =  - 1;
						
					}
					
					//Кнопка ещё игр
					if(SlideME == false){
					// Opens an external web page in the system browser.
					if(GUI.Button(new Rect(X/2 - Y/2.5f, Y/2 + Y/5 + Y/10 , Y/5, Y/5), "", MoreGames) && GoToPlay == true && Exit == false)
					{
						Sound.ControlButtonClick = 1;
						Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
					}}else{
						// With SlideME set, the information button takes this slot and the corner
						// information button further down is not drawn.
						if(GUI.Button(new Rect(X/2 - Y/2.7f, Y/2 + Y/5 + Y/8 , Y/6, Y/6), "", InformationButton) && GoToPlay == true && Exit == false)
					{
						Sound.ControlButtonClick = 1;
						MenuPosition = 1;
					}
						}
					
					//Facebook
					if(GUI.Button(new Rect(X/2 + Y/2.5f - Y/5, Y/2 + Y/5 + Y/10 , Y/5, Y/5), "", FacebookButton) && GoToPlay == true && Exit == false)
					{
						Sound.ControlButtonClick = 1;
						
						// Opens an external web page in the system browser.
						Application.OpenURL("https://www.facebook.com/examplestudio");
					}
				}
					
				GUI.EndGroup();
				
				// Because && short-circuits, only the sound button for the current state is drawn.
				// Its x includes -CPBX - CPBTN, so it slides in from the left during the intro and
				// leaves to the left whenever the menu moves to another page.
				if(!Exit)
				{
				//Кнопка Звука
				if(VolumeOffOn == 0 && GUI.Button(new Rect(Y/50 - CPBX - CPBTN, Y /50 + Y/10 - CPBY, Y/8, Y/8), "", SoundOn) && GoToPlay == true && Exit == false)
					{
						Sound.ControlButtonClick = 1;
						VolumeOffOn = 1;
						// Saved right away, so Start applies it on the next load.
						PlayerPrefs.SetInt("VolumeOffOn", VolumeOffOn);
						AudioListener.volume = 0;

					}
					
					if(VolumeOffOn == 1 && GUI.Button(new Rect(Y/50 - CPBX - CPBTN, Y /50 + Y/10 - CPBY, Y/8, Y/8), "", SoundOff) && GoToPlay == true && Exit == false)
					{
						Sound.ControlButtonClick = 1;
						VolumeOffOn = 0;
						PlayerPrefs.SetInt("VolumeOffOn", VolumeOffOn);
						AudioListener.volume = 1;

					}
					
					//Кнопка Выхода
					if(GUI.Button(new Rect(X - Y/50 - Y/8 + CPBX + CPBTN, Y /50 + Y/10 - CPBY , Y/8, Y/8), "", QuitButton)||Input.GetKeyDown(KeyCode.Escape) == true)
					{
						// The Escape key also reaches this test. Unity may call OnGUI several
						// times in a frame while GetKeyDown stays true; requiring Exit to be false
						// opens the dialog once, and CPM == 0 limits it to the main menu at rest.
						if(GoToPlay == true && Exit == false && CPM == 0)
					{
						Sound.ControlButtonClick = 1;
						Exit = true;
					}
					}
					
					if(SlideME == false){
					// Corner information button, drawn only when SlideME is false.
					if(GUI.Button(new Rect(X/50 - CPBX - CPBTN, Y - Y /50 - Y/8 + Y/10 - CPBY, Y/8, Y/8), "", InformationButton) && GoToPlay == true && Exit == false)
					{
						Sound.ControlButtonClick = 1;
						// MenuPosition 1 makes Update slide CPM down to -Y.
						MenuPosition = 1;
					}}
				
			
				}
				
				// Quit confirmation: a dark overlay, the question and the No and Yes buttons. No
				// only clears Exit; Yes closes the application.
				if(Exit == true)
				{
					ButtonQuit.fontSize = Screen.height / 15;
					Quitname.fontSize = Screen.height / 10;
					ButtonQuitNO.fontSize = Screen.height / 15;
					// The overlay is 1.2 screens tall and drawn before the label and buttons, so
					// they sit on top of it.
					GUI.DrawTexture(new Rect(0, 0, X, Y + Y/5), StyleDarkFon);
					
					GUI.Label(new Rect(X/2 - Y *0.65f, Y/10, Y * 1.3f, Y/2), "" + LanguageLabel.Quit, Quitname);
					
					//Кнопоска НЕТ
					if(GUI.Button(new Rect(X/2 + X/3 - Y/3, Y/1.5f , Y/3, Y/5), "" + LanguageLabel.No, ButtonQuitNO))
					{
						Sound.ControlButtonClick = 1;
						Exit = false;
					}
					//Кнопка ДА
					if(GUI.Button(new Rect(X/2 - X/3  , Y/1.5f , Y/3, Y/5), "" + LanguageLabel.Yes, ButtonQuit))
					{
						Sound.ControlButtonClick = 1;
						Application.Quit();
					}
					
				}
		
			GUI.EndGroup();
			
			// Information page group at 2Y - Y/10; with CPM = -Y the outer group is at -2Y, so
			// this group starts Y/10 above the top of the screen.
			GUI.BeginGroup(new Rect(  0, 2 * Y - Y/10 , X , Y + Y/5 ));

			ButtonInformation.fontSize = Screen.height / 15;
				// With CPBX = -CPM = Y and CPBY = CPM = -Y, this button lands at x Y/50 and y Y/50
				// + Y/10 in the group, Y/50 below the top of the screen. At CPM = 0 it sits a full
				// height up and to the left.
				if(GUI.Button(new Rect(Y/50 - Y + CPBX, Y /50 + Y/10 - Y - CPBY, Y/8, Y/8), "", BackUp))
				{
					Sound.ControlButtonClick = 1;
					MenuPosition = 0;
				}
				
				// Text block drawn as a button whose click does nothing.
				GUI.Button(new Rect(X/2 - Y *0.65f, Y/2 - Y/4 + Y/10, Y * 1.3f, Y/1.5f), "" + LanguageLabel.Information, ButtonInformation);
			
			GUI.EndGroup();
			
			
		GUI.EndGroup();

		
		
		
		

			// Progress buttons drawn on top of everything. They only write PlayerPrefs; the fields
			// read in Start keep their values until the scene is loaded again.
			if(SubButton)
			{
				// Sets History, Navchannya, both level gates and all thirty star keys to 0.
				if(GUI.Button(new Rect(X / 20, Y/3.5f, Y/8, Y/8), "0"))
				{
					PlayerPrefs.SetInt("History", 0);
					
					
					PlayerPrefs.SetInt("Navchannya", 0);
					PlayerPrefs.SetInt("OpenLevel", 0);PlayerPrefs.SetInt("OpenLevel16", 0);
						
					
					Three = 0;
					
			PlayerPrefs.SetInt("Star1", Three);
			PlayerPrefs.SetInt("Star2", Three);
			PlayerPrefs.SetInt("Star3", Three);
			PlayerPrefs.SetInt("Star4", Three);
			PlayerPrefs.SetInt("Star5", Three);
			PlayerPrefs.SetInt("Star6", Three);
			PlayerPrefs.SetInt("Star7", Three);
			PlayerPrefs.SetInt("Star8", Three);
			PlayerPrefs.SetInt("Star9", Three);
			PlayerPrefs.SetInt("Star10", Three);
			PlayerPrefs.SetInt("Star11", Three);
			PlayerPrefs.SetInt("Star12", Three);
			PlayerPrefs.SetInt("Star13", Three);
			PlayerPrefs.SetInt("Star14", Three);
			PlayerPrefs.SetInt("Star15", Three);
			PlayerPrefs.SetInt("Star16", Three);
			PlayerPrefs.SetInt("Star17", Three);
			PlayerPrefs.SetInt("Star18", Three);
			PlayerPrefs.SetInt("Star19", Three);
			PlayerPrefs.SetInt("Star20", Three);
			PlayerPrefs.SetInt("Star21", Three);
			PlayerPrefs.SetInt("Star22", Three);
			PlayerPrefs.SetInt("Star23", Three);
			PlayerPrefs.SetInt("Star24", Three);
			PlayerPrefs.SetInt("Star25", Three);
			PlayerPrefs.SetInt("Star26", Three);
			PlayerPrefs.SetInt("Star27", Three);
			PlayerPrefs.SetInt("Star28", Three);
			PlayerPrefs.SetInt("Star29", Three);
			PlayerPrefs.SetInt("Star30", Three);
				}
				
				
				// Sets History to 1, both level gates to 30 and every star key to 3. That totals
				// 90 stars, well past the 30 the second grid needs.
				if(GUI.Button(new Rect(X / 20, Y/7, Y/8, Y/8), "30"))
				{
					PlayerPrefs.SetInt("History", 1);
					
					Three = 3;
					
					
					
			PlayerPrefs.SetInt("OpenLevel", 30);PlayerPrefs.SetInt("OpenLevel16", 30);
			PlayerPrefs.SetInt("Star1", Three);
			PlayerPrefs.SetInt("Star2", Three);
			PlayerPrefs.SetInt("Star3", Three);
			PlayerPrefs.SetInt("Star4", Three);
			PlayerPrefs.SetInt("Star5", Three);
			PlayerPrefs.SetInt("Star6", Three);
			PlayerPrefs.SetInt("Star7", Three);
			PlayerPrefs.SetInt("Star8", Three);
			PlayerPrefs.SetInt("Star9", Three);
			PlayerPrefs.SetInt("Star10", Three);
			PlayerPrefs.SetInt("Star11", Three);
			PlayerPrefs.SetInt("Star12", Three);
			PlayerPrefs.SetInt("Star13", Three);
			PlayerPrefs.SetInt("Star14", Three);
			PlayerPrefs.SetInt("Star15", Three);
			PlayerPrefs.SetInt("Star16", Three);
			PlayerPrefs.SetInt("Star17", Three);
			PlayerPrefs.SetInt("Star18", Three);
			PlayerPrefs.SetInt("Star19", Three);
			PlayerPrefs.SetInt("Star20", Three);
			PlayerPrefs.SetInt("Star21", Three);
			PlayerPrefs.SetInt("Star22", Three);
			PlayerPrefs.SetInt("Star23", Three);
			PlayerPrefs.SetInt("Star24", Three);
			PlayerPrefs.SetInt("Star25", Three);
			PlayerPrefs.SetInt("Star26", Three);
			PlayerPrefs.SetInt("Star27", Three);
			PlayerPrefs.SetInt("Star28", Three);
			PlayerPrefs.SetInt("Star29", Three);
			PlayerPrefs.SetInt("Star30", Three);
				}

			}
		}		
}
