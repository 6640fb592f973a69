using System.Linq;
using UnityEngine;

// The engine's state is static, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

// Starts the program afresh, with the preferences a player left, and feeds it the example's commands.
static class Game
{
	public static void Start (params (string key, int value)[] prefs)
	{
		Engine.Reset ();
		foreach (var pref in prefs)
			PlayerPrefs.SetInt (pref.key, pref.value);
		Program.Start ();
	}

	public static void Run (params string[] commands)
	{
		foreach (string command in commands)
			Program.Command (command);
	}

	public static int Logged (string text)
	{
		return Engine.log.Count (line => line.Contains (text));
	}

	public static bool Drawn (string draw)
	{
		return Engine.draws.Any (d => d.StartsWith (draw + " "));
	}
}
