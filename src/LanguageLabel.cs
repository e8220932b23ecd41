/// <summary>
/// The texts that BallControl and ControllerMenu show on their screens.
/// </summary>
public class LanguageLabel
{
	public static string Victory = "Victory";
	public static string Defeat = "Defeat";
	public static string Pause = "Pause";
	public static string Summer = "Summer";
	public static string Winter = "Winter";
	public static string Quit = "Quit the game?";
	public static string Yes = "Yes";
	public static string No = "No";
	public static string Information = "Roll the ball to the finish and collect the stars. Turn it into paper, wood or metal to pass what stands in the way.";
}
