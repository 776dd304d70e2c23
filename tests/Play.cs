// Plays the host's scenes in-process and keeps what they print. The engine stand-in is static, as the
// engine is, so the tests run one at a time.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	// All printed since Start, and the engine's log (Debug.Log).
	static string log;
	public static StringWriter playerLog;

	// Seeds the engine's Random, so that every run plays the same.
	public static void Start(int seed = 1, int width = 800, int height = 480)
	{
		UnityEngine.Random.generator = new Random(seed);
		Console.SetError(playerLog = new StringWriter());
		log = "";
		Console.SetOut(TextWriter.Null);
		Program.Start(width, height);
	}

	public static string Run(params string[] commands)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		foreach (string command in commands)
			Program.Command(command);
		log += output;
		return output.ToString();
	}

	public static string ToTutorial() { return Run("wait 4", "tap 400 240"); }

	// Ends with the game's first frame played.
	public static string ToGame()
	{
		return ToTutorial() + Run("wait 1", "tap 400 240", "wait 1", "tap 400 240", "wait 1", "tap 400 240", "wait 1", "tap 400 240", "wait 0.1");
	}

	// Where `look` shows the first object of that name, or tag, or null.
	public static string Place(string name)
	{
		string[] found = Run("look").Split('\n').Select(l => l.Trim().Split(' ')).FirstOrDefault(w => w.Length == 4 && (w[0] == name || w[1] == name));
		return found == null ? null : found[2] + " " + found[3];
	}

	public static string Tap(string name) { return Run("tap " + (Place(name) ?? throw new Exception(name + " is not there"))); }

	// Keeps the rockets tapped, a second apart, for the seconds given or until the named object is there.
	public static void Keep(int seconds, string name = null)
	{
		for (int second = 0; second < seconds; second++)
		{
			if (name != null && Place(name) != null)
				return;
			Tap("pim");
			Run("wait 1");
		}
		if (name != null)
			throw new Exception(name + " did not come");
	}

	// The last number the HUD drew after the text.
	public static int Hud(string text, string output = null)
	{
		return int.Parse(Regex.Matches(output ?? log, text + @"(\d+)").Last().Groups[1].Value);
	}

	public static int Count(string output, string text) { return Regex.Matches(output, Regex.Escape(text)).Count; }
}
