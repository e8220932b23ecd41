using System.Diagnostics;
using System.IO;
using System.Linq;

/// <summary>
/// Starts the example's program, as a player would, with its own saved progress, gives it the
/// commands (split by ';') and returns what it printed.
/// </summary>
static class Play
{
	public static string Run (string commands, string prefs = "")
	{
		string errors;
		return Run (commands, prefs, out errors);
	}

	/// <summary>
	/// As Run, with what the game wrote to standard error as well.
	/// </summary>
	public static string Run (string commands, string prefs, out string errors)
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
			System.Threading.Tasks.Task<string> error = game.StandardError.ReadToEndAsync ();
			game.StandardInput.Write (commands.Replace (';', '\n') + "\n");
			game.StandardInput.Close ();
			string output = game.StandardOutput.ReadToEnd ();
			game.WaitForExit ();
			errors = error.Result;
			File.Delete (prefsPath);
			return output;
		}
	}

	/// <summary>
	/// Straight into a level through the loading screen, its scripts started.
	/// </summary>
	public static string Level (int number)
	{
		return "set LoadLevel.level_Name Level" + number + ";frames 102;";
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

	/// <summary>
	/// The position that the last pos printed for the object.
	/// </summary>
	public static float[] Position (string output, string name)
	{
		string line = output.Split ('\n').Last (l => l.StartsWith (name + " ("));
		return line.Substring (name.Length + 2).TrimEnd (')', '\r').Split (", ").Select (n => float.Parse (n, System.Globalization.CultureInfo.InvariantCulture)).ToArray ();
	}

	/// <summary>
	/// The saved progress as the prefs command printed it, to start the game again with.
	/// </summary>
	public static string Prefs (string output)
	{
		return string.Join ("\n", output.Split ('\n').Where (l => System.Text.RegularExpressions.Regex.IsMatch (l, "^\\w+=-?\\d+$"))) + "\n";
	}
}
