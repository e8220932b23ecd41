using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// Starts the example's program, as a player would, with its own saved progress, gives it the
/// commands and returns what it printed.
/// </summary>
static class Play
{
	public static string Run (string commands, string prefs = "")
	{
		string prefsPath = Path.GetTempFileName ();
		File.WriteAllText (prefsPath, prefs);
		ProcessStartInfo start = new ProcessStartInfo ("dotnet");
		start.ArgumentList.Add (typeof (Host).Assembly.Location);
		start.ArgumentList.Add (prefsPath);
		start.RedirectStandardInput = true;
		start.RedirectStandardOutput = true;
		start.RedirectStandardError = true;
		using (Process game = Process.Start (start))
		{
			game.ErrorDataReceived += (sender, line) => { };
			game.BeginErrorReadLine ();
			game.StandardInput.Write (commands.Replace (';', '\n') + "\n");
			game.StandardInput.Close ();
			string output = game.StandardOutput.ReadToEnd ();
			game.WaitForExit ();
			File.Delete (prefsPath);
			return output;
		}
	}

	/// <summary>
	/// The last value that get or set printed for Type.field.
	/// </summary>
	public static string Value (string output, string field)
	{
		string line = output.Split ('\n').Last (l => l.StartsWith (field + " = "));
		return line.Substring (field.Length + 3).Trim ();
	}

	public static float Number (string output, string field)
	{
		return float.Parse (Value (output, field), System.Globalization.CultureInfo.InvariantCulture);
	}
}
