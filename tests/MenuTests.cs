using Xunit;

public class MenuTests
{
	[Fact]
	public void FirstStartShowsTheTitleWhileTheBarFillsAndReachesTheMenu ()
	{
		string output = Play.Run ("frames 50;show;frames 150;show");
		string loading = output.Substring (0, output.IndexOf ("Scene Menu"));
		Assert.Contains ("\" BT2", loading);
		Assert.Contains ("\"49%\" LatersLito", loading);
		Assert.Contains ("\"\" PlayMenuLevel", output.Substring (output.IndexOf ("Scene Menu")));
	}
}
