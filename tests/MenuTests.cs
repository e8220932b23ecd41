/*
 * Drives the game from launch with Play.Run scripts, mostly with no stored preferences, and reads
 * ControllerMenu and LoadLevel fields, drawn buttons and styles, scene changes, ad lines and
 * written preferences. InMenu waits 200 frames for the main menu; InLevelSelect also presses Play
 * and waits 70 frames for the slide. After cuts the output at a scene marker, so assertions see
 * only what came after that change.
 */
using Xunit;

/// <summary>
/// The loading screen, the main menu, level select and the intro, from the start as a player
/// reaches them.
/// </summary>
public class MenuTests
{
	const string InMenu = "frames 200;";
	const string InLevelSelect = "frames 200;press PlayMenuLevel;frames 70;";

	static string After (string output, string marker)
	{
		// If the marker is missing, IndexOf gives -1 and Substring throws, failing the fact at
		// this line.
		return output.Substring (output.IndexOf (marker));
	}

	[Fact]
	public void FirstStartShowsTheTitleWhileTheBarFillsAndReachesTheMenu ()
	{
		// At frame 50 the loading screen shows the BT2 title and "49%"; LoadLevel.L reads 99 at
		// frame 100, and the menu's Play button appears after the change.
		string output = Play.Run ("frames 50;show;frames 50;get LoadLevel.L;frames 1;frames 99;show");
		string loading = output.Substring (0, output.IndexOf ("Scene Menu"));
		Assert.Contains ("\" BT2", loading);
		Assert.Contains ("\"49%\" LatersLito", loading);
		Assert.Contains ("LoadLevel.L = 99", loading);
		Assert.Contains ("\"\" PlayMenuLevel", After (output, "Scene Menu"));
	}

	[Fact]
	public void LoadingALevelOfTheWinterSetShowsTheWinterLookWithoutTheTitle ()
	{
		// Setting LoadLevel's fields directly loads a winter level, whose loading screen uses the
		// winter styles and has no title.
		string output = Play.Run ("set LoadLevel.level_Name Level16;set LoadLevel.Zyma True;frames 10;show");
		Assert.Contains ("\" FonZyma", output);
		Assert.Contains ("\" LineZ", output);
		Assert.DoesNotContain ("\" FonLito", output);
		Assert.DoesNotContain ("\" BT2", output);
	}

	[Fact]
	public void TitleButtonsTakeClicksOnlyOnceInPlaceAndPlayOpensLevelSelect ()
	{
		// A Play press at frame 130 is ignored; from 200 frames on it slides to level select with
		// MenuPosition -1 and CPM 1080.
		string early = Play.Run ("frames 130;press PlayMenuLevel;frames 1;get ControllerMenu.MenuPosition");
		Assert.Equal ("0", Play.Value (early, "ControllerMenu.MenuPosition"));
		string output = Play.Run (InLevelSelect + "get ControllerMenu.MenuPosition;get ControllerMenu.CPM;show");
		Assert.Equal ("-1", Play.Value (output, "ControllerMenu.MenuPosition"));
		Assert.Equal ("1080", Play.Value (output, "ControllerMenu.CPM"));
		Assert.Contains ("Button 348 189 180 180 \"1\" ButtonLevel", output);
	}

	[Fact]
	public void InformationOpensItsScreenAndItsBackButtonReturns ()
	{
		// Information slides CPM to -1080, and BackUp returns both MenuPosition and CPM to 0.
		string output = Play.Run (InMenu + "press InformationButton;frames 70;get ControllerMenu.CPM;show;press BackUp;frames 70;get ControllerMenu.MenuPosition;get ControllerMenu.CPM");
		Assert.Contains ("ControllerMenu.CPM = -1080", output);
		Assert.Contains ("Button 258 270 1404 720 \"" + LanguageLabel.Information + "\" ButtonInformation", output);
		Assert.Equal ("0", Play.Value (output, "ControllerMenu.MenuPosition"));
		Assert.Equal ("0", Play.Value (output, "ControllerMenu.CPM"));
	}

	[Fact]
	public void SoundButtonSwitchesSoundOffAndOnAndTheNextStartReadsIt ()
	{
		string output = Play.Run (InMenu + "press SoundOn;frames 1;get AudioListener.volume;prefs");
		Assert.Equal ("0", Play.Value (output, "AudioListener.volume"));
		Assert.Contains ("VolumeOffOn=1", output);
		// Play.Prefs carries the first run's written preferences into the second, which starts
		// muted and draws SoundOff.
		string next = Play.Run (InMenu + "get AudioListener.volume;show;press SoundOff;frames 1;get AudioListener.volume;prefs", Play.Prefs (output));
		Assert.Contains ("AudioListener.volume = 0", next);
		Assert.Contains ("\"\" SoundOff", next);
		Assert.Equal ("1", Play.Value (next, "AudioListener.volume"));
		Assert.Contains ("VolumeOffOn=0", next);
	}

	[Fact]
	public void QuitAsksFirstNoKeepsTheGameAndYesQuits ()
	{
		// Escape asks first; No clears Exit, while QuitButton followed by Yes ends the output with
		// "Quit". In level select Escape does not ask.
		string output = Play.Run (InMenu + "key Escape 1;get ControllerMenu.Exit;show;press No;frames 1;get ControllerMenu.Exit;press QuitButton;frames 1;press Yes;frames 1;get ControllerMenu.Exit");
		Assert.Contains ("ControllerMenu.Exit = True", output);
		Assert.Contains ("\"" + LanguageLabel.Quit + "\" Quitname", output);
		Assert.Equal ("False", Play.Value (output, "ControllerMenu.Exit"));
		Assert.EndsWith ("Quit\n", output);
		string levelSelect = Play.Run (InLevelSelect + "key Escape 1;get ControllerMenu.Exit");
		Assert.Equal ("False", Play.Value (levelSelect, "ControllerMenu.Exit"));
	}

	[Fact]
	public void StoreAndFacebookButtonsOpenTheirAddresses ()
	{
		string output = Play.Run (InMenu + "press MoreGames;frames 1;press FacebookButton;frames 1");
		Assert.Contains ("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio", output);
		Assert.Contains ("OpenURL https://www.facebook.com/examplestudio", output);
	}

	[Fact]
	public void LevelOneOpensTheIntroUntilItHasBeenSeen ()
	{
		// Level 1 opens the History intro unless History=1 is stored.
		string first = Play.Run (InLevelSelect + "press 1;frames 102");
		Assert.Contains ("Scene History", first);
		string seen = Play.Run (InLevelSelect + "press 1;frames 102", "History=1\n");
		Assert.Contains ("Scene Level1", seen);
		Assert.DoesNotContain ("Scene History", seen);
	}

	[Fact]
	public void ALevelOpensOnlyOnceUnlockedAndItsButtonShowsItsBestStars ()
	{
		// With OpenLevel=3, buttons 1 to 3 are open and 4 is drawn off; the style suffix is the
		// stored star count, and level 3 with none has the plain style, matched up to "\n".
		// Pressing 4 does nothing.
		string output = Play.Run (InLevelSelect + "show;press 4;frames 2;press 3;frames 1;get LoadLevel.level_Name;get LoadLevel.Zyma;frames 101",
			"OpenLevel=3\nStar1=3\nStar2=1\n");
		Assert.Contains ("\"1\" ButtonLevel3", output);
		Assert.Contains ("\"2\" ButtonLevel1", output);
		Assert.Contains ("\"3\" ButtonLevel\n", output);
		Assert.Contains ("\"4\" ButtonLevelOff", output);
		Assert.Equal ("Level3", Play.Value (output, "LoadLevel.level_Name"));
		Assert.Equal ("False", Play.Value (output, "LoadLevel.Zyma"));
		Assert.Contains ("Scene Level3", output);
	}

	[Fact]
	public void TheWinterSetStaysLockedUntilThirtyStars ()
	{
		// 3 + 3 + 2 gives "8 / 30", so the winter set stays locked.
		string locked = Play.Run (InLevelSelect + "show", "Star1=3\nStar2=3\nStar3=2\n");
		Assert.Contains ("\"8 / 30\" LockLevelsStyle", locked);
		Assert.Contains ("\" LockLevels", locked);
		Assert.DoesNotContain ("\"16\"", locked);
		string prefs = "OpenLevel16=17\n";
		// Ten levels with 3 stars each make 30, which unlocks the set; OpenLevel16=17 opens levels
		// 16 and 17 only.
		for (int level = 1; level <= 10; level++)
		{
			prefs += "Star" + level + "=3\n";
		}
		string open = Play.Run (InLevelSelect + "press ButtonRight;frames 80;show;press 18;frames 2;press 17;frames 1;get LoadLevel.level_Name;get LoadLevel.Zyma", prefs);
		Assert.DoesNotContain ("LockLevelsStyle", open);
		Assert.Contains ("\"16\" ButtonLevel\n", open);
		Assert.Contains ("\"18\" ButtonLevelOff", open);
		Assert.Equal ("Level17", Play.Value (open, "LoadLevel.level_Name"));
		Assert.Equal ("True", Play.Value (open, "LoadLevel.Zyma"));
	}

	[Fact]
	public void ASwipeOrTheArrowsMoveBetweenTheSetsAndBackReturnsToTheMenu ()
	{
		string errors;
		// A 300-pixel swipe left, 1200 to 900, turns to the second page (CPL -1920); the arrows go
		// back and forth, and Back returns to the menu.
		string output = Play.Run (InLevelSelect + "touch 1200 500 3;touch 1000 500 3;touch 900 500 3;frames 80;get ControllerMenu.CPL;"
			+ "press ButtonLeft;frames 80;get ControllerMenu.CPL;press ButtonRight;frames 80;get ControllerMenu.CPL;press ButtonBack;frames 70;get ControllerMenu.CPM", "", out errors);
		// With no finger down the swipe code reads no touch.
		Assert.Equal ("", errors);
		Assert.Contains ("ControllerMenu.CPL = -1920\nPlayOneShot ButtonSound\nControllerMenu.CPL = 0", output);
		Assert.Equal ("-1920", Play.Value (output, "ControllerMenu.CPL"));
		Assert.Equal ("0", Play.Value (output, "ControllerMenu.CPM"));
	}

	[Fact]
	public void ASwipeTooShortOrOutsideTheGridKeepsThePage ()
	{
		// A 200-pixel swipe is too short, one starting at x 1900 begins outside the grid, and one
		// at y 950 runs below it; each keeps the first page.
		string shortSwipe = Play.Run (InLevelSelect + "touch 1200 500 3;touch 1000 500 3;frames 80;get ControllerMenu.LevelPosition;get ControllerMenu.CPL");
		Assert.Equal ("0", Play.Value (shortSwipe, "ControllerMenu.LevelPosition"));
		Assert.Equal ("0", Play.Value (shortSwipe, "ControllerMenu.CPL"));
		string outside = Play.Run (InLevelSelect + "touch 1900 500 3;touch 1700 500 3;touch 1550 500 3;frames 80;get ControllerMenu.LevelPosition");
		Assert.Equal ("0", Play.Value (outside, "ControllerMenu.LevelPosition"));
		string low = Play.Run (InLevelSelect + "touch 1400 950 3;touch 1000 950 3;touch 800 950 3;frames 80;get ControllerMenu.LevelPosition");
		Assert.Equal ("0", Play.Value (low, "ControllerMenu.LevelPosition"));
	}

	[Fact]
	public void HiddenButtonsWriteFullProgressAndResetIt ()
	{
		// The hidden 30 button writes every level open with 3 stars; preferences come out in
		// string order, so Star10 follows Star1 and Star4 follows Star30.
		string output = Play.Run (InMenu + "set ControllerMenu.SubButton True;frames 1;press 30;frames 1;prefs");
		Assert.Contains ("OpenLevel=30\nOpenLevel16=30\nStar1=3\nStar10=3\n", output);
		Assert.Contains ("Star30=3\nStar4=3\n", output);
		// The hidden 0 button sets every listed key to 0, History and Navchannya included.
		string reset = Play.Run (InMenu + "set ControllerMenu.SubButton True;frames 1;press 0;frames 1;prefs", Play.Prefs (output) + "Navchannya=4\n");
		Assert.Contains ("History=0\nNavchannya=0\nOpenLevel=0\nOpenLevel16=0\nStar1=0\n", reset);
		Assert.Contains ("Star30=0\n", reset);
	}

	[Fact]
	public void MenuSceneryShiftsWithTheScrollAndStopsAtItsEnds ()
	{
		// Mid-drag at CPL -200 the hills and trees have shifted part way; after the page turn they
		// rest at their end positions.
		string output = Play.Run (InLevelSelect + "touch 1200 500 3;touch 1000 500 2;get ControllerMenu.CPL;pos Hills;pos Trees;touch 800 500 3;frames 80;pos Hills;pos Trees");
		Assert.Contains ("ControllerMenu.CPL = -200\nHills (-0.5, -3.5, 0)\nTrees (2, -2.25, 0)", output);
		Assert.Equal (new float[] { -4.8f, -7.8f, 0 }, Play.Position (output, "Hills"));
		Assert.Equal (new float[] { 2, -4.4f, 0 }, Play.Position (output, "Trees"));
	}

	[Fact]
	public void TheIntroMarksItselfSeenAndLoadsLevelOne ()
	{
		// During the intro the ball stays left of x 11; the intro writes History=1 and then loads
		// Level1 through Proba.
		string output = Play.Run (InLevelSelect + "press 1;frames 102;frames 100;pos Ball;frames 40;prefs;frames 101");
		Assert.True (Play.Position (output, "Ball")[0] < 11);
		string afterIntro = After (output, "Scene History");
		Assert.Contains ("History=1", afterIntro);
		Assert.Contains ("Scene Proba", afterIntro);
		Assert.Contains ("Scene Level1", afterIntro);
	}

	[Fact]
	public void TheLoadingScreenShowsTheBannerAndTheMenuRemovesItAndShowsTheInterstitial ()
	{
		// The loading screen shows a banner at Top_Left 0 48; the menu removes it and shows
		// exactly one interstitial.
		string output = Play.Run (InMenu + "frames 10");
		string loading = output.Substring (0, output.IndexOf ("Scene Menu"));
		Assert.Contains ("Banner shown banner_with_diff_unit_id at Top_Left 0 48", loading);
		string menu = After (output, "Scene Menu");
		Assert.Contains ("Ad removed banner_with_diff_unit_id", menu);
		Assert.Single (System.Text.RegularExpressions.Regex.Matches (menu, "Interstitial shown Interstitial_1"));
	}

	[Fact]
	public void SelectingTheCloudDrawsItsArea ()
	{
		// Selecting Cloud draws its gizmo box, centred at (-2, 3, 0) with size (4, 1, 0).
		string output = Play.Run (InMenu + "select Cloud");
		Assert.Contains ("DrawWireCube (-2, 3, 0) (4, 1, 0)", output);
	}
}
