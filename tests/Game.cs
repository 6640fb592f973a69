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

	// From the menu to the stage of that mode, unlocked; the stage starts in the frame after the load.
	public static void Stage (int mode, params (string key, int value)[] prefs)
	{
		Start (prefs);
		PlayerPrefs.SetInt ("mode" + mode, 1);
		Run ("click 298 622");
		for (int i = 1; i < mode; i++)
			Run ("click 726 556");
		Run ("click 408 987", "wait 0.02");
	}

	// Baskets of 3 until the score reaches the target.
	public static void Score (int target)
	{
		while (GameController.score < target)
			Run ("trigger ball1 Hitt");
	}

	// Wins every round of the chain, continuing after each, up to the stage's end screen.
	public static void Complete ()
	{
		foreach (int target in new[] { 45, 80, 125, 170, 220, 250, 300, 340, 370, 400, 440 }) {
			Score (target);
			Run ("wait 40");
			if (target != 440)
				Run ("click 421 836");
		}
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
