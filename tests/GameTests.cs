/*
 * These xUnit tests drive levels the way Program does. Load switches the stubbed level, builds its
 * objects with Program.BuildLevel, and runs one zero-length frame so Awake and Start have run
 * before any assertion. The tests then call button methods directly, advance the clock with
 * Engine.Frame, and check HUD text, pause flags, page sprites and console output.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the tests share static state.
public class GameTests {
	static MonoBehaviour Load (string level) {
		Application.LoadLevel (level);
		MonoBehaviour script = Program.BuildLevel ();
		Engine.Frame (0);
		return script;
	}

	[Fact]
	public void GameplayHudScoresPausesTakesCollisionsAndStops () {
		uiManager ui = (uiManager)Load ("gameplay");
		Engine.Frame (2);
		Assert.Equal ("100 % Score: 3", ui.scoreText.text + " " + ui.pointsText.text);
		ui.Pause ();
		// Engine.Frame advances Time.time by 5 × timeScale, and the assertion requires points
		// still at 3 after it while paused.
		Engine.Frame (5);
		Assert.True (ui.points == 3 && AudioListener.pause && ui.forfietButton.gameObject.activeSelf && !ui.pauseButton.gameObject.activeSelf);
		ui.Pause ();
		Assert.True (Time.timeScale == 1 && !AudioListener.pause && !ui.resumeButton.gameObject.activeSelf);
		ui.updateCollisionScore (10, -5);
		Engine.Frame (0);
		Assert.Equal ("0 % Score: 11", ui.scoreText.text + " " + ui.pointsText.text);
		ui.gameOverActive ();
		// After gameOverActive, two more seconds must leave the points at 11.
		Engine.Frame (2);
		Assert.Equal (11, ui.points);
	}

	[Fact]
	public void LeavingAndMovingBetweenLevels () {
		StringWriter output = new StringWriter ();
		// Captures all console output, including the Level lines from LoadLevel, so the regex can
		// check the order of level loads, the ad message and opened URLs.
		Console.SetOut (output);
		uiManager ui = (uiManager)Load ("gameplay");
		ui.Pause ();
		ui.backToHome ();
		Assert.True (Time.timeScale == 1 && !AudioListener.pause && !ui.forfietButton.gameObject.activeSelf);
		ui = (uiManager)Load ("home");
		ui.Play ();
		ui.LoadInstructions ();
		ui.Play ();
		ui.carHonk ();
		ui.LoadPlayStoreURL ();
		ui.LoadBlackIceURL ();
		ui.Quit ();
		Assert.False (Application.isPlaying);
		Assert.Matches (@"home\nInterstitial ad shows\n.*home\n.*=0\n.*gameplay\n.*story\n.*gameplay\n.*story\n.*Example\+Developer\n.*Black-Ice", output.ToString ());
	}

	[Fact]
	public void StoryPagesTurnAndStayAtTheEnds () {
		storyUIManager story = (storyUIManager)Load ("story");
		SpriteRenderer renderer = story.GetComponent<SpriteRenderer> ();
		story.PreviousPage ();
		Assert.Same (story.dynamicSprites [0], renderer.sprite);
		story.NextPage ();
		// With the three sprites BuildLevel gives, the third NextPage must stay on the last one.
		story.NextPage ();
		story.NextPage ();
		Assert.Same (story.dynamicSprites [2], renderer.sprite);
		story.PreviousPage ();
		Assert.Same (story.dynamicSprites [1], renderer.sprite);
		story.LoadHome ();
		Assert.Equal ("home", Application.loadedLevelName);
	}
}
