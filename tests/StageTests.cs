using UnityEngine;
using Xunit;

// The stage's jobs, through the example's GameScene and the stand-in's frames.
public class StageTests
{
	const string Pause = "click 83 213", Resume = "click 431 776", Continue = "click 421 836";

	static Vector3 Position (string name)
	{
		return GameObject.Find (name).transform.position;
	}

	static string Clock ()
	{
		return GameObject.Find ("timeTXT").GetComponent<TextMesh> ().text;
	}

	[Fact]
	public void StageSetsUpItsSceneryFourBallsOfItsKindAndARoundOfFortySeconds ()
	{
		// Stage 2 builds BG2 and four copies of ballPre4, tagged ball1 to ball4.
		Game.Stage (2);
		Assert.NotNull (GameObject.Find ("BG2(Clone)"));
		Assert.NotNull (GameObject.Find ("BG2B(Clone)"));
		for (int n = 1; n <= 4; n++)
			Assert.Equal ("ballPre4(Clone)", GameObject.FindWithTag ("ball" + n).name);
		Assert.True (Game.Drawn ("Label 45 trgtText"));
		Assert.Equal (1, Game.Logged ("GameController AudioSource.Play music"));
		// The round lasts 40 s from the load: no buzz just before it ends, one just after.
		Game.Run ("wait 39.9");
		Assert.Equal (0, Game.Logged ("buzz"));
		Game.Run ("wait 0.2");
		Assert.Equal (1, Game.Logged ("GameController AudioSource.PlayOneShot buzz"));
	}

	[Fact]
	public void HeadsUpShowsScoreTargetPauseAndTheClockCountingDown ()
	{
		Game.Stage (1);
		Assert.True (Game.Drawn ("Button pauseBtn"));
		Assert.True (Game.Drawn ("Label SCORE scoreTitle"));
		Assert.True (Game.Drawn ("Label 0 scoreTxt"));
		Assert.True (Game.Drawn ("Label TARGET targetTitle"));
		Assert.True (Game.Drawn ("Label 45 trgtText"));
		Assert.Equal ("40", Clock ());
		// The clock shows whole seconds left: 40, then 30 after 10 s.
		Game.Run ("wait 10");
		Assert.Equal ("30", Clock ());
	}

	[Fact]
	public void ThrowPushesTheBallUpAndForwardWithGravityFromATenthOfASecondLater ()
	{
		Game.Stage (1);
		Rigidbody ball = GameObject.FindWithTag ("ball1").rigidbody;
		// A 140-pixel upward drag throws at 3.6 up and 2.4 forward.
		Game.Run ("press 287 1040", "move 287 900", "release");
		Assert.Equal (new Vector3 (0, 3.6f, 2.4f), ball.velocity);
		// 0.06 s on, the y speed is still 3.6, so gravity is not on yet. 0.1 s later it is.
		Game.Run ("wait 0.06");
		Assert.Equal (3.6f, ball.velocity.y, 3);
		Game.Run ("wait 0.1");
		Assert.True (ball.velocity.y < 3.5f);
		// Placed at that point, the ball is brought back to rest at y -2.70898 with no speed, and
		// can be thrown again.
		Game.Run ("place ball1 0.35 -2.7 -2.6");
		Assert.Equal (-2.70898f, ball.transform.position.y);
		Assert.Equal (Vector3.zero, ball.velocity);
		Game.Run ("press 287 1040", "move 287 900", "release");
		Assert.Equal (3.6f, ball.velocity.y, 3);
	}

	[Fact]
	public void ThrowNeedsAnUpwardDragOfOverThreeHundredthsAndALongHoldPushesLess ()
	{
		Game.Stage (1);
		Rigidbody ball = GameObject.FindWithTag ("ball1").rigidbody;
		// A downward drag throws nothing and leaves the ball at its start, y -2.715, z -2.490666.
		Game.Run ("press 287 1040", "move 287 1270", "release");
		Assert.Equal (Vector3.zero, ball.velocity);
		Assert.Equal (new Vector3 (ball.transform.position.x, -2.715f, -2.490666f), ball.transform.position);
		// No drag, and a plain click, throw nothing either.
		Game.Run ("press 287 1040", "move 287 1040", "release", "click 287 1040");
		Assert.Equal (Vector3.zero, ball.velocity);
		// Holding 0.3 s before the same drag gives 2.8 up instead of 3.6.
		Game.Run ("press 287 1040", "wait 0.3", "move 287 900", "release");
		Assert.Equal (new Vector3 (0, 2.8f, 2.4f), ball.velocity);
	}

	[Fact]
	public void ScoringAddsThreeOrTwoAfterTheBackboardAndPlaysTheBasketAndItsSounds ()
	{
		Game.Stage (1);
		// A clean basket scores 3, and one after the backboard scores 2: 3 + 2 = 5.
		Game.Run ("trigger ball1 Hitt");
		Assert.Equal (3, GameController.score);
		Game.Run ("collide ball2 HoopBack", "trigger ball2 Hitt");
		Assert.Equal (5, GameController.score);
		Assert.True (Game.Drawn ("Label 5 scoreTxt"));
		Assert.Equal (2, Game.Logged ("Basket Animation.Play"));
		Assert.Equal (2, Game.Logged ("PlayOneShot basketSound"));
		Assert.Equal (1, Game.Logged ("PlayOneShot wallSound"));
		// With soundOff the same shots play no one-shot sounds.
		Game.Stage (1, ("soundOff", 1));
		Game.Run ("collide ball2 HoopBack", "trigger ball2 Hitt");
		Assert.Equal (0, Game.Logged ("PlayOneShot"));
	}

	[Fact]
	public void RoundEndBuzzesStopsTimeAndShowsGameOverWithTheHighScore ()
	{
		Game.Stage (1);
		Game.Score (9);
		Game.Run ("wait 40");
		Assert.Equal (1, Game.Logged ("PlayOneShot buzz"));
		// Time stops at the round's end; frames still run and draw.
		Assert.Equal (0, Time.timeScale);
		Assert.True (Game.Drawn ("DrawTexture goLogo"));
		Assert.True (Game.Drawn ("Label 9 HScoreText"));
		Assert.Equal (1, Game.Logged ("ad asked for: video"));
	}

	[Fact]
	public void RoundIsWonAtTheTargetAndLostBelowIt ()
	{
		Game.Stage (1);
		// 15 baskets reach 45 exactly, which wins. 14 baskets and a backboard shot give 44, one
		// short, which loses.
		Game.Score (45);
		Game.Run ("wait 40");
		Assert.True (Game.Drawn ("DrawTexture winLogo"));
		Assert.False (Game.Drawn ("DrawTexture goLogo"));
		Assert.Equal (1, Game.Logged ("ad asked for: video"));
		Game.Stage (1);
		Game.Score (42);
		Game.Run ("collide ball2 HoopBack", "trigger ball2 Hitt", "wait 40");
		Assert.Equal (44, GameController.score);
		Assert.True (Game.Drawn ("DrawTexture goLogo"));
		Assert.False (Game.Drawn ("DrawTexture winLogo"));
	}

	[Fact]
	public void HighScoreOnlyRises ()
	{
		Game.Stage (1);
		Game.Score (9);
		// 421,846 restarts after a loss. The second round's 3 does not lower the high score of 9.
		Game.Run ("wait 40", "click 421 846", "wait 0.02");
		Game.Score (3);
		Game.Run ("wait 40");
		Assert.Equal (9, PlayerPrefs.GetInt ("HScore"));
		Assert.True (Game.Drawn ("Label 9 HScoreText"));
	}

	[Fact]
	public void ContinueAdvancesOneRoundPutsHoopAndBallsBackAndTheHoopMovesFiveSecondsLater ()
	{
		Game.Stage (1);
		Game.Score (45);
		Game.Run ("wait 40", Continue, "wait 0.02");
		Assert.True (Game.Drawn ("Label 80 trgtText"));
		// Continue plays the music again.
		Assert.Equal (2, Game.Logged ("GameController AudioSource.Play music"));
		// The hoop keeps its x for 4.9 s, then swings about 0.45 either side of 1.190253 over the
		// next 20 s.
		Game.Run ("wait 4.9");
		Assert.Equal (1.190253f, Position ("hoop_final").x);
		float least = 2, most = 0;
		for (int frame = 0; frame < 1000; frame++) {
			Game.Run ("wait 0.02");
			least = System.Math.Min (least, Position ("hoop_final").x);
			most = System.Math.Max (most, Position ("hoop_final").x);
		}
		Assert.InRange (least, 0.744f, 0.75f);
		Assert.InRange (most, 1.64f, 1.646f);
		Game.Score (80);
		// Continue puts the moved hoop and ball3 back at their start positions. The new target
		// shows one frame later.
		Game.Run ("place ball3 1 0 0", "wait 10", Continue);
		Assert.Equal (1.190253f, Position ("hoop_final").x);
		Assert.Equal (new Vector3 (1.32304f, -2.70898f, -2.490666f), GameObject.FindWithTag ("ball3").transform.position);
		Game.Run ("wait 0.02");
		Assert.True (Game.Drawn ("Label 125 trgtText"));
	}

	[Fact]
	public void BeatingTheLastTargetShowsTheEndScreenWhoseButtonUnlocksAndLoadsTheNextStage ()
	{
		Game.Stage (1);
		Game.Complete ();
		Assert.True (Game.Drawn ("DrawTexture endLVL"));
		// Continue on the end screen unlocks and loads the stage after the one played: stage 1
		// gives levelUnlocked 2, mode2 and mode 2.
		Game.Run (Continue, "wait 0.02");
		Assert.Equal (2, PlayerPrefs.GetInt ("levelUnlocked"));
		Assert.Equal (1, PlayerPrefs.GetInt ("mode2"));
		Assert.Equal (2, PlayerPrefs.GetInt ("mode"));
		Assert.NotNull (GameObject.Find ("BG2(Clone)"));
		// levelUnlocked never falls. With 3 already set, finishing stage 1 keeps 3, leaves mode4
		// locked and goes to stage 2.
		Game.Stage (1, ("levelUnlocked", 3), ("mode2", 1), ("mode3", 1));
		Game.Complete ();
		Game.Run (Continue, "wait 0.02");
		Assert.Equal ((3, 0, 2), (PlayerPrefs.GetInt ("levelUnlocked"), PlayerPrefs.GetInt ("mode4"), PlayerPrefs.GetInt ("mode")));
		Assert.NotNull (GameObject.Find ("BG2(Clone)"));
	}

	[Fact]
	public void UnlockChainStopsAtTheSixthStage ()
	{
		// After the sixth stage nothing more unlocks, and stage 6 loads again.
		Game.Stage (6, ("levelUnlocked", 6));
		Game.Complete ();
		Game.Run (Continue, "wait 0.02");
		Assert.Equal (6, PlayerPrefs.GetInt ("levelUnlocked"));
		Assert.Equal (6, PlayerPrefs.GetInt ("mode"));
		Assert.Equal (2, Game.Logged ("LoadLevel GameScene"));
		Assert.NotNull (GameObject.Find ("BG6(Clone)"));
	}

	[Fact]
	public void PauseByButtonOrEscapeResumesRestartsOrGoesToTheMenu ()
	{
		Game.Stage (1);
		// Pause stops time, and a second of frames keeps the pause screen up.
		Game.Run (Pause, "wait 1");
		Assert.Equal (0, Time.timeScale);
		Assert.True (Game.Drawn ("DrawTexture pauseLogo"));
		// Resume restores time and plays the music again.
		Game.Run (Resume);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (2, Game.Logged ("GameController AudioSource.Play music"));
		Game.Run ("key Escape", "wait 0.02");
		Assert.True (Game.Drawn ("DrawTexture pauseLogo"));
		// 431,676 restarts and 431,579 goes to the menu.
		Game.Run ("click 431 676", "wait 0.02");
		Assert.Equal (2, Game.Logged ("LoadLevel GameScene"));
		Game.Run (Pause, "click 431 579", "wait 0.02");
		Assert.NotNull (GameObject.Find ("Menu"));
	}

	[Fact]
	public void EndScreensRestartOrGoToTheMenu ()
	{
		Game.Stage (1);
		// After a loss, 421,846 restarts and 421,746 goes to the menu. After a win the same
		// buttons sit 110 pixels higher, at 736 and 636.
		Game.Run ("wait 40", "click 421 846", "wait 0.02");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (2, Game.Logged ("LoadLevel GameScene"));
		Game.Run ("wait 40", "click 421 746");
		Assert.Equal (1, Game.Logged ("LoadLevel Menu"));
		Game.Stage (1);
		Game.Score (45);
		Game.Run ("wait 40", "click 421 736", "wait 0.02");
		Assert.Equal (2, Game.Logged ("LoadLevel GameScene"));
		Game.Score (45);
		Game.Run ("wait 40", "click 421 636");
		Assert.Equal (1, Game.Logged ("LoadLevel Menu"));
	}

	[Fact]
	public void MusicStaysOffOnResumeAndContinueWhenSwitchedOff ()
	{
		Game.Stage (1, ("musicOff", 1));
		Game.Score (45);
		// With musicOff set, neither resume nor continue plays music.
		Game.Run (Pause, Resume, "wait 40", Continue);
		Assert.Equal (0, Game.Logged ("GameController AudioSource.Play music"));
	}

	[Fact]
	public void ClockAlternatesRedAndYellowOnTheTimeLayerAboveItsBackgroundBesideTheBasketIcon ()
	{
		Game.Stage (1);
		Renderer clock = GameObject.Find ("timeTXT").GetComponent<Renderer> (), background = GameObject.Find ("TimeBG").GetComponent<Renderer> ();
		// The clock draws above its background on the Time layer: order 2 over 1.
		Assert.Equal (("Time", 2), (clock.sortingLayerName, clock.sortingOrder));
		Assert.Equal (("Time", 1), (background.sortingLayerName, background.sortingOrder));
		Assert.True (Game.Drawn ("DrawTexture Basket"));
		Material colour = GameObject.Find ("timeTXT").GetComponent<TextMesh> ().font.material;
		Game.Run ("wait 1");
		// Red after one second, yellow after the next.
		Assert.Equal (Color.red, colour.color);
		Game.Run ("wait 1");
		Assert.Equal (Color.yellow, colour.color);
	}
}
