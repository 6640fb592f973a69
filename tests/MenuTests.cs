using UnityEngine;
using Xunit;

// The menu's jobs, through the example's Menu scene and the stand-in's frames.
public class MenuTests
{
	/// <summary>
	/// Screen pixels from the top left of the 800 by 1280 screen.
	/// </summary>
	const string Play = "click 298 622", Left = "click 50 556", Right = "click 726 556", PlayMode = "click 408 987";

	[Fact]
	public void OpeningPlaysTheMusicAndAsksForBothAds ()
	{
		Game.Start ();
		Assert.Equal (1, Game.Logged ("Menu AudioSource.Play music"));
		Assert.Equal (1, Game.Logged ("ad asked for: banner"));
		Assert.Equal (1, Game.Logged ("ad asked for: interstitial"));
		// Every SendMessage of the menu found a receiver.
		Assert.Equal (0, Game.Logged ("has no receiver"));
	}

	[Fact]
	public void MusicAtOpeningFollowsTheMusicSwitchNotTheSoundSwitch ()
	{
		Game.Start (("musicOff", 1));
		Assert.Equal (0, Game.Logged ("AudioSource.Play"));
		// Start resets the preferences, so this run has soundOff and not musicOff.
		Game.Start (("soundOff", 1));
		Assert.Equal (1, Game.Logged ("Menu AudioSource.Play music"));
	}

	[Fact]
	public void SoundSwitchFlipsOncePerClickAndShowsTheOtherState ()
	{
		Game.Start ();
		// The extra frame lets OnGUI draw the switch in its new state.
		Game.Run ("click 760 1020", "wait 0.02");
		Assert.Equal (1, PlayerPrefs.GetInt ("soundOff"));
		Assert.True (Game.Drawn ("Button soundBtnOff"));
		Assert.False (Game.Drawn ("Button soundBtn"));
		Game.Run ("click 760 1020", "wait 0.02");
		Assert.Equal (0, PlayerPrefs.GetInt ("soundOff"));
		Assert.True (Game.Drawn ("Button soundBtn"));
	}

	[Fact]
	public void MusicSwitchFlipsOncePerClickAndStopsOrPlaysAtOnce ()
	{
		Game.Start ();
		// No wait: the music stops in the frame of the release itself.
		Game.Run ("click 760 1130");
		Assert.Equal (1, PlayerPrefs.GetInt ("musicOff"));
		Assert.Equal (1, Game.Logged ("Menu AudioSource.Stop music"));
		Game.Run ("click 760 1130");
		Assert.Equal (0, PlayerPrefs.GetInt ("musicOff"));
		Assert.Equal (2, Game.Logged ("Menu AudioSource.Play music"));
	}

	[Fact]
	public void LikeAndMoreOpenTheirStorePages ()
	{
		Game.Start ();
		Game.Run ("click 760 1240", "click 428 727");
		Assert.Equal (1, Game.Logged ("Application.OpenURL https://play.google.com/store/apps/details?id="));
		Assert.Equal (1, Game.Logged ("Application.OpenURL https://play.google.com/store/apps/dev?id="));
	}

	[Fact]
	public void ModeListStepsThroughTheModesAndWrapsAroundAtBothEnds ()
	{
		Game.Start ();
		Game.Run (Play);
		Assert.True (Game.Drawn ("DrawTexture modes[0]"));
		Assert.True (Game.Drawn ("Button playBtn2"));
		// Left from the first mode wraps to the sixth; two rights from there reach the second.
		Game.Run (Left, "wait 0.02");
		Assert.True (Game.Drawn ("DrawTexture modes[5]"));
		Game.Run (Right, Right, "wait 0.02");
		Assert.True (Game.Drawn ("DrawTexture modes[1]"));
	}

	[Fact]
	public void LockedStageShowsTheLockAndHasNoPlayButton ()
	{
		Game.Start ();
		Game.Run (Play, Right, "wait 0.02");
		Assert.True (Game.Drawn ("DrawTexture line"));
		Assert.True (Game.Drawn ("DrawTexture lockedLogo"));
		Assert.False (Game.Drawn ("Button playBtn2"));
		// Clicking where the play button would be does nothing while the mode is locked.
		Game.Run (PlayMode);
		Assert.Equal (0, Game.Logged ("LoadLevel"));
		Assert.Equal (0, PlayerPrefs.GetInt ("mode"));
	}

	[Fact]
	public void PlayButtonOfAnUnlockedModeStoresItAndLoadsTheStage ()
	{
		Game.Start (("mode3", 1));
		// The level loads at the end of the release frame, so the stage exists with no wait.
		Game.Run (Play, Right, Right, PlayMode);
		Assert.Equal (3, PlayerPrefs.GetInt ("mode"));
		Assert.Equal (1, Game.Logged ("Application.LoadLevel GameScene"));
		Assert.NotNull (GameObject.Find ("GameController"));
	}

	[Fact]
	public void EscapeLeavesTheModeListThenAsksToQuit ()
	{
		Game.Start ();
		Game.Run (Play, "key Escape");
		Assert.True (Game.Drawn ("Button playBtn"));
		Assert.False (Game.Drawn ("DrawTexture quitBG"));
		Game.Run ("key Escape");
		Assert.True (Game.Drawn ("DrawTexture quitBG"));
		// A click at 530,570 closes the dialog; 250,565 and 250,585 both quit.
		Game.Run ("click 530 570", "wait 0.02");
		Assert.False (Game.Drawn ("DrawTexture quitBG"));
		Game.Run ("key Escape", "click 250 565");
		Assert.True (Engine.quit);
		// A fresh Start clears the quit flag.
		Game.Start ();
		Game.Run ("key Escape", "click 250 585");
		Assert.True (Engine.quit);
	}
}
