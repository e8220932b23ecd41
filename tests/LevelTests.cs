/*
 * Plays scripted input through Play.Run on level 2 and checks the text that comes back:
 * "Type.field = value" readings, object positions, "PlayOneShot" sound lines, GUI draws as a
 * quoted label followed by a style name, and stored preferences. Scripts are strings of commands
 * joined by ";" and built by concatenation from the shared prefixes Start, AtCheckpoint, BeforeSaw
 * and Finished. A change in where one prefix leaves the ball therefore shifts every fact built on
 * it. Each Play.Run call gets its own script and preference text.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// A level as a player plays it: level 2 of the shared layout, with the tutorial done.
/// </summary>
public class LevelTests
{
	/// <summary>
	/// Preference text given to the level runs, as name=value lines each ending in "\n"; facts that
	/// need stored results append more lines in the same form, such as "Star5=2\n".
	/// </summary>
	const string Seen = "Navchannya=4\n";
	/// <summary>
	/// The prefix that opens level 2; every other script here extends it, so all positions below
	/// assume this layout.
	/// </summary>
	static readonly string Start = Play.Level (2);
	// Paper rolls right over the stars, the fan and the pool to just past the checkpoint.
	static readonly string AtCheckpoint = Start + "key D 420;";
	// Metal from the checkpoint to between the axe and the saw, brought to rest.
	static readonly string BeforeSaw = AtCheckpoint + "key RightArrow 1;key D 262;key A 7;";
	/// <summary>
	/// RightArrow turns the ball to metal, as in BeforeSaw, and 700 frames of D carry it through
	/// the axe, saw and fire to the finish with all hearts.
	/// </summary>
	static readonly string Finished = AtCheckpoint + "key RightArrow 1;key D 700;";

	/// <summary>
	/// Escaping makes quotes, dots and parentheses match literally, so "\" StarTextureOn" counts
	/// only labels drawn with that style; matches do not overlap.
	/// </summary>
	static int Count (string output, string text)
	{
		return Regex.Matches (output, Regex.Escape (text)).Count;
	}

	[Fact]
	public void StarsAddToStarLevelPlayTheStarSoundAndGo ()
	{
		// 150 frames of D cover all three stars; "pos Star" on a destroyed object prints "no
		// Star".
		string output = Play.Run (Start + "key D 150;get BallControl.StarLevel;pos Star;show", Seen);
		Assert.Equal ("3", Play.Value (output, "BallControl.StarLevel"));
		Assert.Equal (3, Count (output, "PlayOneShot StarSound"));
		Assert.Contains ("no Star", output);
		// Three StarTextureOn draws and no StarTextureOff mean the display shows every star as
		// taken.
		Assert.Equal (3, Count (output, "\" StarTextureOn"));
		Assert.DoesNotContain ("StarTextureOff", output);
	}

	[Fact]
	public void MovingBuildsSpeedByAThirdAFrameUpToTheFormsSpeed ()
	{
		// After 5 frames of D the x speed is 1.2, and after 30 more it tops out between 3 and 3.3;
		// the final A presses come after the last reading.
		string keys = Play.Run (Start + "key D 5;get Rigidbody2D.velocity;key D 30;get Rigidbody2D.velocity;key A 3", Seen);
		Assert.Contains ("Rigidbody2D.velocity = (1.2, 0)", keys);
		// The reading looks like "(3.1, 0)": trimming "(" and splitting on "," leaves the x part,
		// parsed with the invariant culture so the dot reads as a decimal point under any locale.
		float top = float.Parse (Play.Value (keys, "Rigidbody2D.velocity").Trim ('(').Split (',')[0], System.Globalization.CultureInfo.InvariantCulture);
		Assert.InRange (top, 3f, 3.3f);
		// A touch at x 540 moves right like D, and one at x 180 moves left, giving a speed that
		// starts at -3.
		string touches = Play.Run (Start + "touch 540 900 5;get Rigidbody2D.velocity;frames 1;touch 180 900 30;get Rigidbody2D.velocity", Seen);
		Assert.Contains ("Rigidbody2D.velocity = (1.2, 0)", touches);
		Assert.StartsWith ("(-3", Play.Value (touches, "Rigidbody2D.velocity"));
	}

	[Fact]
	public void JumpingWorksOnlyOnTheGroundAndOutOfWater ()
	{
		// Three jump inputs give two jump sounds: W from the ground and the touch at x 1740 after
		// the ball has landed, while Space, pressed 5 frames after W with the ball still in the
		// air, does not jump.
		string output = Play.Run (Start + "key W 4;get Rigidbody2D.velocity;frames 5;key Space 5;frames 200;touch 1740 900 4;get Rigidbody2D.velocity", Seen);
		Assert.Equal (2, Count (output, "PlayOneShot Jump"));
		Assert.Contains ("Rigidbody2D.velocity = (0, 11.5", output);
		Assert.StartsWith ("(0, 11.5", Play.Value (output, "Rigidbody2D.velocity"));
		// 290 frames of D put paper in the pool, where Water is True and W gives no jump sound.
		string water = Play.Run (Start + "key D 290;get BallControl.Water;key W 4;get Rigidbody2D.velocity", Seen);
		Assert.Equal ("True", Play.Value (water, "BallControl.Water"));
		Assert.DoesNotContain ("PlayOneShot Jump", water);
	}

	[Fact]
	public void ArrowKeysChangeTheFormEachChangeUsingACharge ()
	{
		// UpArrow gives wood, RightArrow metal and LeftArrow paper; each reading block records the
		// mass, gravity scale and jump height of one form, and the last UpArrow comes with no
		// changes left.
		string output = Play.Run (Start + "key UpArrow 1;get BallControl.BallKilkist;get Rigidbody2D.mass;get Rigidbody2D.gravityScale;get BallControl.jumpHeight;key D 40;get Rigidbody2D.velocity;"
			+ "key RightArrow 1;get Rigidbody2D.mass;get Rigidbody2D.gravityScale;get BallControl.jumpHeight;key D 30;get Rigidbody2D.velocity;"
			+ "key LeftArrow 1;get Rigidbody2D.mass;get Rigidbody2D.gravityScale;get BallControl.jumpHeight;get BallControl.BallKilkist;key UpArrow 1;get BallControl.BallTypeNaw", Seen);
		// Wood: one of three changes used, leaving BallKilkist at 2, with mass 5, gravity scale 2
		// and jump height 3500.
		Assert.Contains ("BallControl.BallKilkist = 2\nRigidbody2D.mass = 5\nRigidbody2D.gravityScale = 2\nBallControl.jumpHeight = 3500\n", output);
		Assert.Contains ("Rigidbody2D.velocity = (5", output);
		// Metal has mass 10, gravity scale 3 and jump height 0, and reaches only speed 2 after 30
		// frames, against 5 for wood after 40.
		Assert.Contains ("Rigidbody2D.mass = 10\nRigidbody2D.gravityScale = 3\nBallControl.jumpHeight = 0\n", output);
		Assert.Contains ("Rigidbody2D.velocity = (2, 0)", output);
		Assert.Contains ("Rigidbody2D.mass = 1\nRigidbody2D.gravityScale = 1\nBallControl.jumpHeight = 700\nBallControl.BallKilkist = 0\n", output);
		// With BallKilkist at 0 the extra UpArrow leaves BallTypeNaw at 1 and adds no fourth
		// TransformationSound.
		Assert.Equal ("1", Play.Value (output, "BallControl.BallTypeNaw"));
		Assert.Equal (3, Count (output, "PlayOneShot TransformationSound"));
		// A key with no changes left asks for nothing, so the respawn keeps paper.
		string respawn = Play.Run (Start + "key UpArrow 1;key RightArrow 1;key LeftArrow 1;key UpArrow 1;key A 70;frames 2;get BallControl.HeartLevel;get Rigidbody2D.mass", Seen);
		// HeartLevel 2 shows the ball died and came back, and mass 1 is the paper value.
		Assert.Contains ("BallControl.HeartLevel = 2\nRigidbody2D.mass = 1\n", respawn);
	}

	[Fact]
	public void TheTouchMenuPicksAFormSlowsTimeAndCancelsOnTheButton ()
	{
		// Holding at (1380, 900) for 2 frames and dragging up to y 500 opens the form menu,
		// slowing time to 0.1 and drawing VyborWood; releasing picks wood and restores time. The
		// second drag goes away and returns to the start point, which cancels.
		string output = Play.Run (Start + "touch 1380 900 2;touch 1380 500 3;get Time.timeScale;show;frames 2;get Time.timeScale;get BallControl.BallTypeNaw;"
			+ "touch 1380 900 2;touch 1100 900 3;touch 1380 900 3;frames 2;get BallControl.BallTypeNaw;get BallControl.BallKilkist", Seen);
		Assert.Contains ("Time.timeScale = 0.1", output);
		Assert.Contains ("\" VyborWood", output);
		Assert.Contains ("Time.timeScale = 1\nBallControl.BallTypeNaw = 2", output);
		// The second BallTypeNaw reading is still 2, and BallKilkist stays 2, so the cancelled
		// pick used no charge.
		Assert.Equal ("2", Play.Value (output, "BallControl.BallTypeNaw"));
		Assert.Equal ("2", Play.Value (output, "BallControl.BallKilkist"));
	}

	[Fact]
	public void StakesKillPaperWhichFloatsUpAndComesBackAtTheCheckpoint ()
	{
		// 25 frames of D past the checkpoint reach the stakes; the ball then floats up for 100
		// frames and, 70 frames later, is back near the checkpoint respawn (22, 1).
		string output = Play.Run (AtCheckpoint + "key D 25;get BallControl.HeartLevel;get BallControl.BallKill;frames 100;pos Ball;frames 70;get BallControl.BallKill;get BallControl.HeartLevel;pos Ball;show", Seen);
		Assert.Contains ("BallControl.HeartLevel = 2\nBallControl.BallKill = True", output);
		Assert.Contains ("PlayOneShot DeathSound", output);
		// Cutting the output before the last "Ball (" report leaves the earlier one, taken while
		// the dead ball was rising.
		Assert.True (Play.Position (output.Substring (0, output.LastIndexOf ("Ball (")), "Ball")[1] > 2);
		Assert.Equal ("False", Play.Value (output, "BallControl.BallKill"));
		Assert.InRange (Play.Position (output, "Ball")[0], 22, 24);
		// One heart drawn off and two on match HeartLevel 2.
		Assert.Equal (1, Count (output, "\" HeartTextureOff"));
		Assert.Equal (2, Count (output, "\" HeartTextureOn"));
	}

	[Fact]
	public void WoodPassesStakesAndFireButNotTheAxeAndMetalPassesAll ()
	{
		// Wood stops at x 28.1 to 28.9 after 70 frames, past the stakes and fire with all 3
		// hearts, then loses one within the next 40 frames at the axe.
		string wood = Play.Run (AtCheckpoint + "key UpArrow 1;key D 70;pos Ball;get BallControl.HeartLevel;key D 40;get BallControl.HeartLevel", Seen);
		Assert.InRange (Play.Position (wood, "Ball")[0], 28.1f, 28.9f);
		Assert.Contains ("BallControl.HeartLevel = 3", wood);
		Assert.Equal ("2", Play.Value (wood, "BallControl.HeartLevel"));
		string metal = Play.Run (Finished + "get BallControl.HeartLevel;get BallControl.Finish", Seen);
		Assert.Equal ("3", Play.Value (metal, "BallControl.HeartLevel"));
		Assert.Equal ("True", Play.Value (metal, "BallControl.Finish"));
	}

	[Fact]
	public void FireBurnsPaperAtOnceWoodAfterAWhileAndMetalNot ()
	{
		// 47 frames right and 17 back leave wood in the fire: the fire effect is on at once, but
		// the heart is lost only after 25 more frames.
		string wood = Play.Run (AtCheckpoint + "key UpArrow 1;key D 47;key A 17;get BallControl.PSFireBool;get BallControl.HeartLevel;frames 25;get BallControl.HeartLevel", Seen);
		Assert.Contains ("BallControl.PSFireBool = True\nBallControl.HeartLevel = 3", wood);
		Assert.Equal ("2", Play.Value (wood, "BallControl.HeartLevel"));
		// Paper burns at once: changing from wood to paper inside the fire costs a heart straight
		// away.
		string paper = Play.Run (AtCheckpoint + "key UpArrow 1;key D 47;key A 4;get BallControl.PSFireBool;get BallControl.RedFireBallColor;key LeftArrow 1;get BallControl.HeartLevel", Seen);
		// Contains matches the start of the color reading, so any value beginning with 0.2 passes.
		Assert.Contains ("BallControl.PSFireBool = True\nBallControl.RedFireBallColor = 0.2", paper);
		Assert.Equal ("2", Play.Value (paper, "BallControl.HeartLevel"));
		// Metal stays 300 frames in the fire and keeps all 3 hearts.
		string metal = Play.Run (AtCheckpoint + "key RightArrow 1;key D 120;key A 7;get BallControl.PSFireBool;frames 300;get BallControl.HeartLevel", Seen);
		Assert.Contains ("BallControl.PSFireBool = True", metal);
		Assert.Equal ("3", Play.Value (metal, "BallControl.HeartLevel"));
	}

	[Fact]
	public void ASawCostsPaperOrWoodOneHeart ()
	{
		// From rest before the saw, changing metal to paper and rolling on for 30 frames costs a
		// heart and kills the ball.
		string paper = Play.Run (BeforeSaw + "get BallControl.HeartLevel;key LeftArrow 1;key D 30;get BallControl.HeartLevel;get BallControl.BallKill", Seen);
		Assert.Contains ("BallControl.HeartLevel = 3", paper);
		Assert.Contains ("BallControl.HeartLevel = 2\nBallControl.BallKill = True", paper);
		string wood = Play.Run (BeforeSaw + "key UpArrow 1;key D 30;get BallControl.HeartLevel;get BallControl.BallKill", Seen);
		Assert.Contains ("BallControl.HeartLevel = 2\nBallControl.BallKill = True", wood);
	}

	[Fact]
	public void TheCrusherKillsAJumpingBallAndDeathRespawnsAtOnce ()
	{
		// Rolling left, then back for 7 frames and jumping, puts the ball under the crusher, which
		// kills it within 10 frames.
		string crush = Play.Run (Start + "key A 40;key D 7;key W 4;frames 10;get BallControl.HeartLevel;get BallControl.BallKill", Seen);
		Assert.Contains ("PlayOneShot DeathSound", crush);
		Assert.Contains ("BallControl.HeartLevel = 2\nBallControl.BallKill = True", crush);
		// 70 frames of A end in death and an immediate respawn near the start save (0, 0.5), with
		// BallKill already back to False.
		string death = Play.Run (Start + "key A 70;frames 2;get BallControl.HeartLevel;get BallControl.BallKill;pos Ball", Seen);
		Assert.Contains ("BallControl.HeartLevel = 2\nBallControl.BallKill = False", death);
		Assert.InRange (Play.Position (death, "Ball")[0], -1, 0);
	}

	[Fact]
	public void TheCheckpointMovesTheRespawnAndItsFlagRisesAndStops ()
	{
		// The respawn save stays at (0, 0.5) until the ball passes the checkpoint, then becomes
		// (22, 1); the flag is still rising after 30 frames and rests at (23, 3.5, 0) after 100
		// more.
		string output = Play.Run (Start + "key D 380;get Flag.Saved;get BallControl.PositionBallSave;key D 40;get Flag.Saved;get BallControl.PositionBallSave;frames 30;pos Flag;frames 100;pos Flag", Seen);
		Assert.Contains ("Flag.Saved = False\nBallControl.PositionBallSave = (0, 0.5)", output);
		Assert.Contains ("Flag.Saved = True\nBallControl.PositionBallSave = (22, 1)", output);
		Assert.InRange (Play.Position (output.Substring (0, output.LastIndexOf ("Flag (")), "Flag")[1], 1.5f, 3.4f);
		Assert.Equal (new float[] { 23, 3.5f, 0 }, Play.Position (output, "Flag"));
	}

	[Fact]
	public void PaperAndWoodFloatAtTheSurfaceMetalSinksAndLeavingRestoresGravity ()
	{
		string paper = Play.Run (Start + "key D 290;pos Ball;get Rigidbody2D.gravityScale;key D 80;get Rigidbody2D.gravityScale", Seen);
		// Paper floats on the surface at y 0.5 with gravity scale 0 while in the water, and
		// leaving the water restores 1.
		Assert.Equal (new float[] { 15.565f, 0.5f, 5 }, Play.Position (paper, "Ball"));
		Assert.Contains ("Rigidbody2D.gravityScale = 0", paper);
		Assert.Equal ("1", Play.Value (paper, "Rigidbody2D.gravityScale"));
		// Wood also floats at y 0.5, and on leaving the water its own gravity scale, 2, returns.
		string wood = Play.Run (Start + "key UpArrow 1;key D 190;pos Ball;key D 60;get Rigidbody2D.gravityScale", Seen);
		Assert.Equal (0.5f, Play.Position (wood, "Ball")[1]);
		Assert.Equal ("2", Play.Value (wood, "Rigidbody2D.gravityScale"));
		// Metal sinks to the bottom at y -1.5.
		string metal = Play.Run (Start + "key RightArrow 1;key D 460;pos Ball", Seen);
		Assert.Equal (-1.5f, Play.Position (metal, "Ball")[1]);
	}

	[Fact]
	public void TheFanLiftsPaperOnlyAndTheCrateFloats ()
	{
		// Paper at the fan rises above y 0.7; after 600 more frames the crate has settled between
		// y 0.5 and 1.6.
		string paper = Play.Run (Start + "key D 150;pos Ball;frames 600;pos Crate", Seen);
		Assert.True (Play.Position (paper, "Ball")[1] > 0.7f);
		float crate = Play.Position (paper, "Crate")[1];
		Assert.InRange (crate, 0.5f, 1.6f);
		// Wood passes the fan at x 7.5 to 9 and stays on the ground at y 0.5.
		string wood = Play.Run (Start + "key UpArrow 1;key D 100;pos Ball", Seen);
		Assert.InRange (Play.Position (wood, "Ball")[0], 7.5f, 9);
		Assert.Equal (0.5f, Play.Position (wood, "Ball")[1]);
	}

	[Fact]
	public void FinishingShowsVictorySavesTheBestStarsUnlocksTheNextLevelAndNextGoesOn ()
	{
		// The stored Star5=2 plus the 3 stars won here match the "5" drawn with FonAllStar;
		// ButtonResume then goes to level 3 through the Proba scene.
		string output = Play.Run (Finished + "frames 300;show;prefs;press ButtonResume;frames 1;get LoadLevel.level_Name;frames 101", Seen + "Star5=2\n");
		Assert.Contains ("\"" + LanguageLabel.Victory + "\" FonVictory", output);
		Assert.Contains ("\"5\" FonAllStar", output);
		Assert.Contains ("OpenLevel=3\n", output);
		Assert.Contains ("Star2=3\n", output);
		Assert.Equal ("Level3", Play.Value (output, "LoadLevel.level_Name"));
		Assert.Contains ("Scene Proba", output);
		Assert.Contains ("Scene Level3", output);
	}

	[Fact]
	public void OnlyABetterResultIsSavedAndTheWinterSetUnlocksItsOwnLevels ()
	{
		// This level 16 run ends with StarLevel 0, so the stored Star16=2 is kept; only the winter
		// set's OpenLevel16 key is advanced.
		string output = Play.Run (Play.Level (16) + "key D 40;key W 4;key D 370;key RightArrow 1;key D 700;frames 60;get BallControl.StarLevel;prefs", Seen + "Star16=2\n");
		Assert.Equal ("0", Play.Value (output, "BallControl.StarLevel"));
		Assert.Contains ("Star16=2\n", output);
		Assert.Contains ("OpenLevel16=17\n", output);
		Assert.DoesNotContain ("OpenLevel=", output);
	}

	[Fact]
	public void RestartAndMenuLeaveTheVictoryScreenThroughTheLoadingScreen ()
	{
		// From the victory screen, restart reloads Level2 and the menu button reaches the Menu
		// scene after the loading frames.
		string restart = Play.Run (Finished + "frames 100;press ButtonRestart;frames 1;get LoadLevel.level_Name", Seen);
		Assert.Equal ("Level2", Play.Value (restart, "LoadLevel.level_Name"));
		string menu = Play.Run (Finished + "frames 100;press ButtonGoToMenu;frames 102", Seen);
		Assert.Contains ("Scene Menu", menu);
	}

	[Fact]
	public void LosingTheLastHeartShowsDefeatWithRestartStoreAndMenu ()
	{
		// Three deaths with A 70, each followed by 2 frames for the respawn, end all hearts; 60
		// frames later the defeat screen is shown.
		string die = Start + "key A 70;frames 2;key A 70;frames 2;key A 70;get BallControl.HeartLevel;frames 60;show;";
		string output = Play.Run (die + "press Facebook;frames 1;press ButtonRestart;frames 1;get LoadLevel.level_Name", Seen);
		Assert.Contains ("\"" + LanguageLabel.Defeat + "\" FonVictory", output);
		Assert.Contains ("BallControl.HeartLevel = 0", output);
		// Defeat plays no StarEnd chime, and the Facebook button opens the store address.
		Assert.DoesNotContain ("PlayOneShot StarEnd", output);
		Assert.Contains ("PlayOneShot ButtonSound", output);
		Assert.Contains ("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio", output);
		Assert.Equal ("Level2", Play.Value (output, "LoadLevel.level_Name"));
		string menu = Play.Run (die + "press ButtonGoToMenu;frames 102", Seen);
		Assert.Contains ("Scene Menu", menu);
	}

	[Fact]
	public void PauseStopsTimeAndOffersResumeRestartMenuSoundAndFacebook ()
	{
		// Pausing freezes the ball and sets time to 0; the pause screen switches sound and opens a
		// page, Resume restores time, Escape pauses again, and the menu button restores time
		// before leaving.
		string output = Play.Run (Start + "key D 30;press ButtonPause;frames 2;pos Ball;frames 30;pos Ball;get Time.timeScale;press SoundOn;frames 1;get AudioListener.volume;"
			+ "press FacebookButton;frames 1;press ButtonResume;frames 2;get Time.timeScale;key Escape 1;get BallControl.Pause;press ButtonGoToMenu;frames 1;get Time.timeScale;frames 201;show;prefs", Seen);
		// Collects every "Ball (...)" report; the first two were taken 30 frames apart while
		// paused and must match.
		string[] stopped = Regex.Matches (output, "Ball \\(.*\\)").Select (m => m.Value).ToArray ();
		Assert.Equal (stopped[0], stopped[1]);
		Assert.Contains ("Time.timeScale = 0\n", output);
		Assert.Contains ("AudioListener.volume = 0", output);
		Assert.Contains ("VolumeOffOn=1", output);
		Assert.Contains ("OpenURL https://www.facebook.com/example.studio", output);
		// Removing button sound lines brings the time reading after Resume and the Pause reading
		// after Escape next to each other.
		Assert.Contains ("Time.timeScale = 1\nBallControl.Pause = True", output.Replace ("PlayOneShot ButtonSound\n", ""));
		Assert.Equal ("1", Play.Value (output, "Time.timeScale"));
		Assert.Contains ("\"\" PlayMenuLevel", output);
		// Restarting from the pause screen reloads Level2 with Pause cleared.
		string restart = Play.Run (Start + "key Escape 1;press ButtonRestart;frames 1;get LoadLevel.level_Name;get BallControl.Pause", Seen);
		Assert.Equal ("Level2", Play.Value (restart, "LoadLevel.level_Name"));
		Assert.Equal ("False", Play.Value (restart, "BallControl.Pause"));
	}

	[Fact]
	public void TheFirstLevelTeachesRightThenLeftThenJumpAndSavesTheLastStep ()
	{
		// Level 1 runs without stored preferences, so the tutorial starts at its first step: left
		// is locked until right is learned, and each step raises Navchannya, with 3 written to
		// preferences.
		string output = Play.Run (Play.Level (1) + "frames 30;show;key A 10;get Rigidbody2D.velocity;key D 10;frames 1;get BallControl.Navchannya;show;key A 10;frames 1;get BallControl.Navchannya;key W 3;frames 1;get BallControl.Navchannya;prefs");
		Assert.Matches ("DrawTexture 337.5 697.5 405 405 \"\" RightOff", output);
		Assert.Contains ("Rigidbody2D.velocity = (0, 0)", output);
		Assert.Contains ("BallControl.Navchannya = 1", output);
		Assert.Contains ("BallControl.Navchannya = 2", output);
		Assert.Equal ("3", Play.Value (output, "BallControl.Navchannya"));
		Assert.Contains ("Navchannya=3", output);
	}

	[Fact]
	public void LevelThreeShowsItsControlsAndMovesTheHandOnceTheBallTurnsToPaper ()
	{
		// Level 3 with Navchannya 3: D does nothing until LeftArrow turns the ball to paper; then
		// the ball moves, the hand moves to y 20, and step 4 is saved.
		string output = Play.Run (Play.Level (3) + "pos NavchannyaHand;key D 20;pos Ball;show;key LeftArrow 1;key D 20;pos Ball;pos NavchannyaHand;show;prefs", "Navchannya=3\n");
		Assert.Contains ("NavchannyaHand (3, 0, 0)\nBall (0, 0.5, -5)", output);
		Assert.Contains ("NavchannyaHand (3, 20, 0)", output);
		Assert.True (Play.Position (output, "Ball")[0] > 0.5f);
		Assert.Equal (1, Count (output, "\" RightOn"));
		Assert.Contains ("Navchannya=4", output);
	}

	[Fact]
	public void TheVictoryChimesPlayInOrderAsTheStarsLandAndTheDropSoundOnLeavingItsArea ()
	{
		// Finding positions with IndexOf fixes the order: drop sound first, then the three chimes
		// in turn. drop > 0 also fails when the sound is absent, since IndexOf then gives -1.
		string output = Play.Run (Finished + "frames 300", Seen);
		int drop = output.IndexOf ("PlayOneShot DropSound");
		int first = output.IndexOf ("PlayOneShot StarEnd1");
		Assert.True (drop > 0 && drop < first);
		Assert.True (first < output.IndexOf ("PlayOneShot StarEnd2"));
		Assert.True (output.IndexOf ("PlayOneShot StarEnd2") < output.IndexOf ("PlayOneShot StarEnd3"));
		Assert.Equal (1, Count (output, "PlayOneShot StarEnd3"));
		Assert.Equal (1, Count (output, "PlayOneShot DropSound"));
	}

	[Fact]
	public void TheLevelLoadsTheInterstitialShowsItOnPauseAndVictoryAndTheBannerWhilePaused ()
	{
		string output = Play.Run (Start + "frames 5;key Escape 1;frames 5;press ButtonResume;frames 5", Seen);
		// Reading only from the level's scene line leaves out anything shown on the loading
		// screen.
		string level = output.Substring (output.IndexOf ("Scene Level2"));
		// The level shows the interstitial and then the banner at Top_Left 0 80; Resume removes
		// the banner as the last output.
		Assert.Contains ("Interstitial shown Interstitial_1\nBanner shown banner_with_diff_unit_id at Top_Left 0 80", level);
		Assert.EndsWith ("Ad removed banner_with_diff_unit_id\n", level);
		string victory = Play.Run (Finished + "frames 10", Seen);
		Assert.Contains ("Interstitial shown Interstitial_1", victory.Substring (victory.IndexOf ("Scene Level2")));
	}

	[Fact]
	public void AnObjectEnteringTheTriggerOfDestroyObjectOnTriggerIsDestroyed ()
	{
		// The rock starts at (-8, 3.99...) and is destroyed within 60 frames by the trigger it
		// falls into.
		string output = Play.Run (Start + "pos Rock;frames 60;pos Rock", Seen);
		Assert.Contains ("Rock (-8, 3.99", output);
		Assert.Contains ("no Rock", output);
	}
}
