// One test a job of ../shared/JOBS.md, through the levels that play/ builds, then the rules they rest on.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

//the engine's state is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class JobTests {
	StringWriter output = new StringWriter ();

	/// <summary>
	/// Each test starts from an empty scene at time 0 with no PlayerPrefs file and the level
	/// builders registered again. Console output is captured so tests can search it for the lines
	/// that sounds and vibration print.
	/// </summary>
	public JobTests () {
		Host.Reset ();
		PlayerPrefs.DeleteAll ();
		cameraShake.cameraMotion = false;
		Levels.Add ();
		Console.SetOut (output);
	}

	static GameObject Find (string tag) {
		return GameObject.FindGameObjectWithTag (tag);
	}

	static GameObject Named (string name) {
		// Panels and other untagged objects are found by name; the first match in scene order is
		// returned.
		return Host.scene.FirstOrDefault (g => g.name == name);
	}

	static void Frames (int count) {
		for (int i = 0; i < count; i++)
			Host.Frame ();
	}

	static void Load (string level) {
		Application.LoadLevel (level);
		Host.Frame ();
	}

	//the click, the frame that asks for a level and the frame that loads it.
	static void Click (string tag) {
		Host.Click (Find (tag));
		Frames (2);
	}

	static void Back () {
		Host.Key (KeyCode.Escape);
		Host.Frame ();
	}

	static void Hit (GameObject flyer) {
		Host.Contact (flyer, Find ("bar"));
		// The frame after the contact is needed because Destroy removes objects only at the end of
		// a frame.
		Host.Frame ();
	}

	//from Menu, two touches 0.7 s apart, then the camera's slide.
	static void StartGame () {
		Load ("Menu");
		Click ("menuStart");
		Host.Touch ();
		// At 1/60 s a frame, 43 frames are about 0.72 s. Two touches 20 frames apart leave the tap
		// prompt, as TwoTouchesStartTheGame shows.
		Frames (43);
		Host.Touch ();
		// 330 frames, 5.5 s, cover the wait before GameController.gameStart turns true and the
		// camera's slide to near x 0.
		Frames (330);
	}

	//the next flyer with the tag; birds on the way are hit.
	static GameObject Flyer (string tag) {
		// Hitting every bird that appears keeps missed birds from costing health while a bomb is
		// sought, and each bird hit adds to the score. After 3000 frames, 50 s, the helper gives
		// up and returns null.
		for (int i = 0; i < 3000 && Find (tag) == null; i++) {
			if (Find ("bird") != null)
				Hit (Find ("bird"));
			else
				Host.Frame ();
		}
		return Find (tag);
	}

	static string Panel () {
		// The names are checked in this order, so newHighScore wins when more than one panel is
		// present. Null means none is present.
		return new[] { "newHighScore", "achievementUnlocked", "gameOver" }.FirstOrDefault (name => Named (name) != null);
	}

	static string End () {
		for (int i = 0; i < 5000 && Panel () == null; i++)
			Host.Frame ();
		return Panel ();
	}

	[Fact]
	public void MenuSavesTheSettingsPlaysAndOpensItsLevels () {
		Load ("Menu");
		// Loading Menu with no PlayerPrefs file writes the default ON for both settings.
		Assert.Equal ("ON", PlayerPrefs.GetString ("SOUND"));
		Assert.Equal ("ON", PlayerPrefs.GetString ("VIBRATE"));
		Assert.True (Named ("menuHUD").GetComponent<AudioSource> ().isPlaying);
		Frames (460);
		Assert.True (Find ("menuStart").transform.localScale.x > 1.2f);
		Assert.InRange (Named ("cloud").transform.position.x, 5.5f, 5.7f);
		Back ();
		Back ();
		Assert.Single (GameObject.FindGameObjectsWithTag ("exitGame"));
		Click ("menuStart");
		Assert.Equal ("Menu", Host.level);
		Click ("quitNo");
		Assert.Null (Find ("exitGame"));
		Back ();
		Host.Click (Find ("quitYes"));
		Assert.True (Host.quit);
		foreach (string[] button in new[] { new[] { "menuStart", "Main" }, new[] { "settings", "Settings" }, new[] { "menuAchieve", "Achievements" } }) {
			Load ("Menu");
			Click (button [0]);
			Assert.Equal (button [1], Host.level);
		}
	}

	[Fact]
	public void SettingsSwitchAndOutliveARestart () {
		//opened before anything is saved, both switches show the default "ON".
		Load ("Settings");
		Assert.NotNull (Find ("soundOff"));
		Assert.NotNull (Find ("vibrateOff"));
		Load ("Menu");
		Click ("settings");
		Assert.NotNull (Find ("soundOff"));
		Host.Click (Find ("soundOff"));
		Host.Frame ();
		Assert.Equal ("OFF", PlayerPrefs.GetString ("SOUND"));
		Assert.False (Named ("SettingsHUD").GetComponent<AudioSource> ().isPlaying);
		Assert.Null (Find ("soundOff"));
		Host.Click (Find ("soundOn"));
		Host.Frame ();
		Assert.Equal ("ON", PlayerPrefs.GetString ("SOUND"));
		Assert.True (Named ("SettingsHUD").GetComponent<AudioSource> ().isPlaying);
		Host.Click (Find ("vibrateOff"));
		Host.Frame ();
		Assert.Equal ("OFF", PlayerPrefs.GetString ("VIBRATE"));
		Assert.Null (Find ("vibrateOff"));
		Assert.True (Find ("aboutBtn").transform.localScale.x > 1.2f);
		// Reset empties the scene and the time but keeps the PlayerPrefs file. The next load
		// therefore sees vibration OFF and sound ON, as after a restart.
		Host.Reset ();
		Load ("Settings");
		Assert.NotNull (Find ("vibrateOn"));
		Assert.NotNull (Find ("soundOff"));
		Host.Click (Find ("vibrateOn"));
		Host.Frame ();
		Assert.Equal ("ON", PlayerPrefs.GetString ("VIBRATE"));
		Assert.NotNull (Find ("vibrateOff"));
		Click ("aboutBtn");
		Assert.Equal ("About", Host.level);
		Load ("Settings");
		Click ("backBtn");
		Assert.Equal ("Menu", Host.level);
	}

	[Fact]
	public void AboutBackOpensSettings () {
		Load ("About");
		Click ("backBtn");
		Assert.Equal ("Settings", Host.level);
	}

	[Fact]
	public void AchievementsLightTheSavedTrophies () {
		PlayerPrefs.SetInt ("Trophy10", 1);
		PlayerPrefs.SetInt ("Trophy500", 1);
		Load ("Achievements");
		string[] trophies = Host.scene.Select (g => g.name).Where (name => name.StartsWith ("trophy")).ToArray ();
		// One trophy of each pair is shown, in order from 10 to 1000; only the saved keys Trophy10
		// and Trophy500 are lit.
		Assert.Equal (new[] { "trophy10 lit", "trophy50 dark", "trophy100 dark", "trophy500 lit", "trophy1000 dark" }, trophies);
		Click ("backBtn");
		Assert.Equal ("Menu", Host.level);
	}

	[Fact]
	public void StoryShowsItsFramesThenStart () {
		Load ("Story");
		Assert.NotNull (Find ("frame1"));
		// Counting the load frame, frame2 is still absent after 235 frames and has replaced frame1
		// by 247.
		Frames (234);
		Assert.Null (Find ("frame2"));
		Frames (12);
		Assert.Null (Find ("frame1"));
		Assert.NotNull (Find ("frame2"));
		Assert.Null (Find ("menuStart"));
		Frames (360);
		Assert.NotNull (Find ("frame5"));
		Click ("menuStart");
		Assert.Equal ("Main", Host.level);
		Load ("Story");
		Click ("backBtn");
		Assert.Equal ("Menu", Host.level);
	}

	[Fact]
	public void LoadingOpensMainAndItsScreenGoesAfter () {
		Load ("Loading");
		Assert.True (Application.isLoadingLevel);
		Assert.NotNull (Named ("loadingScreen"));
		Host.Frame ();
		Assert.Equal ("Main", Host.level);
		Assert.Null (Named ("loadingScreen"));
	}

	[Fact]
	public void TwoTouchesStartTheGame () {
		Load ("Main");
		Assert.NotNull (Find ("tap"));
		Assert.NotNull (Named ("pointsBar"));
		Assert.Equal (3.8f, Find ("healthbar").transform.localScale.x);
		Assert.Equal (4, Host.scene.Count (g => g.name == "cloud"));
		Host.Touch ();
		// A second touch 20 frames after the first does not start the game; a third one 30 frames
		// later takes the tap prompt away.
		Frames (20);
		Host.Touch ();
		Host.Frame ();
		Assert.NotNull (Find ("tap"));
		Frames (30);
		Host.Touch ();
		Host.Frame ();
		Assert.Null (Find ("tap"));
		Frames (250);
		// Counting the frame of the touch that removed the prompt, gameStart is still false after
		// 251 frames and true by 281.
		Assert.False (GameController.gameStart);
		Frames (30);
		Assert.True (GameController.gameStart);
		Assert.Equal ("", Named ("scored").guiText.text);
		Frames (50);
		Assert.InRange (Find ("MainCamera").transform.position.x, -0.4f, 0f);
		Assert.Equal ("0", Named ("scored").guiText.text);
		Assert.True (Find ("bird") != null || Find ("bomb") != null);
	}

	[Fact]
	public void ABirdThatMeetsTheRacketDies () {
		StartGame ();
		GameObject bird = Flyer ("bird");
		Hit (bird);
		Assert.DoesNotContain (bird, Host.scene);
		Assert.NotNull (Named ("blood"));
		Assert.Contains ("sound: deadBird", output.ToString ());
		Assert.Equal ("1", Named ("scored").guiText.text);
	}

	[Fact]
	public void MissedBirdsNarrowTheHealthBarToTheEnd () {
		StartGame ();
		List<double> widths = new List<double> { 3.8 };
		for (int i = 0; i < 5000 && Panel () == null; i++) {
			GameObject bar = Find ("healthbar");
			double width = Math.Round (bar.transform.localScale.x, 2);
			if (width != widths.Last ())
				widths.Add (width);
			Host.Frame ();
		}
		// Each missed bird takes 1.4 off the width, rounded to two places. After 1.0, the game
		// ends with gameOver, because a score of 0 does not beat a missing HIGH_SCORE read as 0.
		Assert.Equal (new[] { 3.8, 2.4, 1.0 }, widths);
		Assert.Null (Find ("healthbar"));
		Assert.Equal ("gameOver", Panel ());
		Click ("pauseMenu");
		Assert.Equal ("Menu", Host.level);
	}

	[Fact]
	public void ABombEndsTheGame () {
		StartGame ();
		Hit (Flyer ("bomb"));
		Vector3 camera = Find ("MainCamera").transform.position;
		Frames (5);
		Assert.NotEqual (camera.x, Find ("MainCamera").transform.position.x);
		Assert.Contains ("sound: explosion", output.ToString ());
		Assert.Contains ("vibrate", output.ToString ());
		Assert.NotNull (Named ("blast"));
		Assert.Equal ("", Named ("scored").guiText.text);
		// Counting the frame Hit runs, there is no panel 89 frames after the contact, and there is
		// one by 92.
		Frames (83);
		Assert.Null (Panel ());
		Frames (3);
		// Birds hit while seeking the bomb give a score above 0, which beats the deleted record.
		Assert.Equal (GameController.score > 0 ? "newHighScore" : "gameOver", Panel ());
	}

	[Theory]
	[InlineData (5, "gameOver")]
	[InlineData (12, "achievementUnlocked")]
	public void NewHighScorePanelShowsTheScoreAndGoesBack (int score, string next) {
		StartGame ();
		// With no HIGH_SCORE saved, any positive score gives newHighScore first. Its back button
		// then shows gameOver for 5 and achievementUnlocked for 12, which passes the 10 trophy.
		GameController.score = score;
		Assert.Equal ("newHighScore", End ());
		Host.Frame ();
		Assert.Equal (score.ToString (), Find ("newHighScore2").guiText.text);
		Assert.NotNull (Named ("winner"));
		Click ("backBtn");
		Assert.Equal ("", Find ("newHighScore2").guiText.text);
		Assert.Equal (next, Panel ());
	}

	[Fact]
	public void BackKeyPausesTheGame () {
		StartGame ();
		GameObject bird = Flyer ("bird");
		Back ();
		Assert.NotNull (Find ("PauseScreen"));
		float x = bird.transform.position.x;
		float cloud = Named ("cloud").transform.position.x;
		Frames (30);
		Assert.Equal (x, bird.transform.position.x);
		Assert.Equal (cloud, Named ("cloud").transform.position.x);
		Click ("pauseResume");
		Assert.Null (Find ("PauseScreen"));
		Assert.True (bird.transform.position.x > x);
		Back ();
		Click ("pauseReload");
		// Reload builds Main anew: GameController's Awake clears pause, and the tap prompt
		// returns.
		Assert.False (GameController.pause);
		Assert.NotNull (Find ("tap"));
	}

	[Fact]
	public void RecordsOutliveTheGame () {
		StartGame ();
		for (int i = 0; i < 10; i++)
			Hit (Flyer ("bird"));
		Back ();
		Click ("pauseMenu");
		Click ("menuAchieve");
		Assert.NotNull (Named ("trophy10 lit"));
		Assert.NotNull (Named ("trophy50 dark"));
		StartGame ();
		Hit (Flyer ("bird"));
		// A single hit scores 1, which neither beats the saved 10 nor reaches a trophy, so the end
		// panel is gameOver.
		Assert.Equal ("gameOver", End ());
	}

	//the end panel, from the HUD at health 0 or from the blast of a bomb.
	[Theory]
	[InlineData (false, 0, false, 0, "gameOver")]
	[InlineData (false, 0, false, 3, "newHighScore")]
	[InlineData (false, 20, false, 20, "achievementUnlocked")]
	[InlineData (false, 20, true, 15, "gameOver")]
	[InlineData (false, 60, true, 55, "achievementUnlocked")]
	[InlineData (false, 5, false, 12, "newHighScore")]
	[InlineData (true, 0, false, 0, "gameOver")]
	[InlineData (true, 0, false, 3, "newHighScore")]
	[InlineData (true, 20, false, 20, "achievementUnlocked")]
	[InlineData (true, 20, true, 15, "gameOver")]
	[InlineData (true, 60, true, 55, "achievementUnlocked")]
	[InlineData (true, 5, false, 12, "newHighScore")]
	public void EndPanelChoice (bool bomb, int highScore, bool trophy10, int score, string panel) {
		// The rows trace the choice. A score of 3 beats no record, giving newHighScore. A score of
		// 20 only ties 20, but newly reached Trophy10 gives achievementUnlocked. A score of 15
		// with Trophy10 saved gives gameOver. A score of 55 reaches the unsaved Trophy50. A score
		// of 12 over 5 gives newHighScore even though Trophy10 is new, so the record comes first.
		if (highScore > 0)
			PlayerPrefs.SetInt ("HIGH_SCORE", highScore);
		if (trophy10)
			PlayerPrefs.SetInt ("Trophy10", 1);
		if (bomb) {
			StartGame ();
			GameObject flyer = Flyer ("bomb");
			// The score is set after the bomb is found, so birds hit on the way do not change it.
			GameController.score = score;
			Hit (flyer);
			Frames (91);
		} else {
			Load ("Main");
			GameController.score = score;
			// Health 0 with doScaleHealth set makes the HUD end the game on the next frame.
			GameController.health = 0;
			GameController.doScaleHealth = true;
			Host.Frame ();
		}
		Assert.Equal (panel, Panel ());
	}

	[Theory]
	[InlineData (9, 0.14f)]
	[InlineData (19, 0.155f)]
	[InlineData (49, 0.17f)]
	[InlineData (99, 0.175f)]
	[InlineData (10, 0.125f)]
	public void BirdSpeedStepsAtTheScores (int score, float speed) {
		StartGame ();
		GameObject bird = Flyer ("bird");
		// The hit raises the score to one more than the row's value. Reaching 10, 20, 50 or 100
		// sets the speed shown, while reaching 11 keeps the 0.125 that GameController.Awake sets.
		GameController.score = score;
		Hit (bird);
		bird = Flyer ("bird");
		float x = bird.transform.position.x;
		Host.Frame ();
		Assert.Equal (x + speed, bird.transform.position.x, 3);
	}

	[Theory]
	[InlineData (0, 0, 0, "")]
	[InlineData (0, 10, 10, "Trophy10")]
	[InlineData (20, 15, 20, "Trophy10")]
	[InlineData (20, 100, 100, "Trophy10 Trophy50 Trophy100")]
	public void RecordsAreSavedWhenMainCloses (int highScore, int score, int saved, string trophies) {
		if (highScore > 0)
			PlayerPrefs.SetInt ("HIGH_SCORE", highScore);
		Load ("Main");
		GameController.score = score;
		// Loading Menu removes the controller, whose OnDestroy saves HIGH_SCORE only when the
		// score beats it. A score of 15 leaves 20, and a score of 0 writes no key at all.
		Load ("Menu");
		Assert.Equal (saved > 0, PlayerPrefs.HasKey ("HIGH_SCORE"));
		Assert.Equal (saved, PlayerPrefs.GetInt ("HIGH_SCORE"));
		Assert.Equal (trophies, string.Join (" ", new[] { "Trophy10", "Trophy50", "Trophy100", "Trophy500", "Trophy1000" }.Where (PlayerPrefs.HasKey)));
	}

	[Fact]
	public void OneFlyerAtATimeAndAMissedBombCostsNothing () {
		StartGame ();
		GameObject bomb = Flyer ("bomb");
		for (int i = 0; i < 300 && Host.scene.Contains (bomb); i++) {
			Assert.Single (Host.scene, g => g.tag == "bird" || g.tag == "bomb");
			Host.Frame ();
		}
		Assert.DoesNotContain (bomb, Host.scene);
		Assert.Equal (3, GameController.health);
		Host.Frame ();
		GameObject next = Host.scene.Single (g => g.tag == "bird" || g.tag == "bomb");
		// On the frame after the bomb leaves, GameController sends the next flyer from x -7 at a
		// height between -3 and 3.
		Assert.Equal (-7f, next.transform.position.x);
		Assert.InRange (next.transform.position.y, -3f, 3f);
	}
}
