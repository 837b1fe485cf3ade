// The levels, built in code as the scene files would build them: each object with the scripts from
// src/ that it needs and the prefabs that their public fields name. Art is left out.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Each builder makes its objects outside Host.scene and enters only what it passes to Put. The
/// rest reach the scene only if a script copies them from its fields. Only scene objects get Awake,
/// Start and Update, or are found by tag.
/// </summary>
public static class Levels {

	//an untagged object out of the scene, like a prefab, with these components.
	static GameObject Make (string name, params Type[] parts) {
		GameObject go = new GameObject (name);
		foreach (Type part in parts)
			go.AddComponent (part);
		return go;
	}

	//a tagged one, named by its tag.
	static GameObject Tag (string tag, params Type[] parts) {
		GameObject go = Make (tag, parts);
		go.tag = tag;
		return go;
	}

	//the script of a new object, for its fields.
	static T Script<T> (string name, params Type[] parts) where T : Component {
		// T is appended after the other parts, so GetComponent<T> returns the new script unless
		// one of the parts is also a T.
		return Make (name, parts.Append (typeof (T)).ToArray ()).GetComponent<T> ();
	}

	static void Child (GameObject parent, GameObject child, float x, float y) {
		// The position is an offset from the parent until the parent is copied: a panel put at (0,
		// 0, -5) places a child set here to (-1, -2) at (-1, -2, -5).
		child.transform.position = new Vector3 (x, y, 0f);
		parent.children.Add (child);
	}

	//the object placed in the scene.
	static GameObject Put (GameObject go, float x = 0f, float y = 0f, float z = 0f) {
		// Instantiate copies the object, so the scene holds the returned copy, not the argument.
		// Component fields are cloned member by member, so references to other unplaced objects
		// carry over unchanged.
		return (GameObject) UnityEngine.Object.Instantiate (go, new Vector3 (x, y, z), Quaternion.identity);
	}

	static GameObject MainCamera (float x, params Type[] parts) {
		return Put (Tag ("MainCamera", parts.Append (typeof (Camera)).ToArray ()), x, 0f, -10f);
	}

	//a panel with the reload and menu buttons.
	static GameObject Panel (string name) {
		GameObject panel = Make (name);
		// Both buttons carry the same script and differ only in tag. They sit at offsets (-1, -2)
		// and (1, -2) from the panel.
		Child (panel, Tag ("pauseReload", typeof (pauseScreenButtons)), -1f, -2f);
		Child (panel, Tag ("pauseMenu", typeof (pauseScreenButtons)), 1f, -2f);
		return panel;
	}

	//gives each level name its builder.
	public static void Add () {
		// The dictionary indexer replaces any builder already under a name, so Add can run again,
		// as each test's constructor does. Application.LoadLevel searches these keys, so Add must
		// run before any level is loaded.
		Host.levels ["Menu"] = () => {
			MainCamera (0f);
			menuHUD hud = Script<menuHUD> ("menuHUD", typeof (AudioSource));
			hud.startButton = Tag ("menuStart", typeof (menuStart));
			hud.settingsButton = Tag ("settings", typeof (menuStart));
			hud.achievementsButton = Tag ("menuAchieve", typeof (menuStart));
			hud.leaderboardButton = Tag ("menuLeader", typeof (menuStart));
			hud.storyButton = Tag ("menuStory", typeof (menuStart));
			hud.exitScreen = Tag ("exitGame");
			Child (hud.exitScreen, Tag ("quitYes", typeof (exitGameYes)), -1f, -1f);
			Child (hud.exitScreen, Tag ("quitNo", typeof (exitGameYes)), 1f, -1f);
			Put (hud.gameObject);
			menuClouds clouds = Script<menuClouds> ("menuClouds");
			// Unlike the button fields, the clouds are put here. The script therefore holds the
			// scene copies, starting at x 0 and 4, and the menu test later finds the first one
			// near x 5.6.
			clouds.cloud1 = Put (Make ("cloud"), 0f, 10.2f);
			clouds.cloud2 = Put (Make ("cloud"), 4f, 9.5f);
			Put (clouds.gameObject);
		};
		Host.levels ["Settings"] = () => {
			MainCamera (0f);
			SettingsHUD hud = Script<SettingsHUD> ("SettingsHUD", typeof (AudioSource));
			hud.soundOn = Tag ("soundOn", typeof (soundOnOff));
			hud.soundOff = Tag ("soundOff", typeof (soundOnOff));
			hud.vibrateOn = Tag ("vibrateOn", typeof (soundOnOff));
			hud.vibrateOff = Tag ("vibrateOff", typeof (soundOnOff));
			hud.about = Tag ("aboutBtn", typeof (soundOnOff));
			hud.backBtn = Tag ("backBtn", typeof (soundOnOff));
			Put (hud.gameObject);
		};
		Host.levels ["About"] = () => {
			MainCamera (0f);
			aboutHUD hud = Script<aboutHUD> ("aboutHUD");
			hud.backBtn = Tag ("backBtn", typeof (aboutBack));
			Put (hud.gameObject);
		};
		Host.levels ["Achievements"] = () => {
			MainCamera (0f);
			achievementsHUD hud = Script<achievementsHUD> ("achievementsHUD");
			hud.trophy1_on = Make ("trophy10 lit");
			hud.trophy2_on = Make ("trophy50 lit");
			hud.trophy3_on = Make ("trophy100 lit");
			hud.trophy4_on = Make ("trophy500 lit");
			hud.trophy5_on = Make ("trophy1000 lit");
			hud.trophy1_off = Make ("trophy10 dark");
			hud.trophy2_off = Make ("trophy50 dark");
			hud.trophy3_off = Make ("trophy100 dark");
			hud.trophy4_off = Make ("trophy500 dark");
			hud.trophy5_off = Make ("trophy1000 dark");
			hud.backBtn = Tag ("backBtn", typeof (achievementsBackBtn));
			Put (hud.gameObject);
		};
		Host.levels ["Story"] = () => {
			MainCamera (0f);
			playStoryClip story = Script<playStoryClip> ("playStoryClip");
			story.frame1 = Tag ("frame1");
			story.frame2 = Tag ("frame2");
			story.frame3 = Tag ("frame3");
			story.frame4 = Tag ("frame4");
			story.frame5 = Tag ("frame5");
			story.backBtn = Tag ("backBtn", typeof (soundOnOff));
			story.startBtn = Tag ("menuStart", typeof (menuStart));
			Put (story.gameObject);
			Put (Make ("storyAnimator", typeof (storyAnimator)));
		};
		Host.levels ["Loading"] = () => {
			Put (Make ("loadingScene", typeof (loadingScene)));
			Put (Make ("loadingScreen", typeof (loadingScreen)));
		};
		Host.levels ["Main"] = () => {
			MainCamera (-35f, typeof (cameraShake));
			//the three end panels.
			GameObject gameOver = Panel ("gameOver");
			Child (gameOver, Make ("share", typeof (facebookShareButton)), 0f, -3f);
			GameObject achievementUnlocked = Panel ("achievementUnlocked");
			// Because this object is made by Tag, its name is newHighScore, the name the tests'
			// Panel helper looks for. The two other end panels get their names from Panel.
			GameObject newHighScorePrefab = Tag ("newHighScore", typeof (newHighScore));
			newHighScoreBackButton back = Tag ("backBtn", typeof (newHighScoreBackButton)).GetComponent<newHighScoreBackButton> ();
			back.gameOver = gameOver;
			back.achievementUnlocked = achievementUnlocked;
			Child (newHighScorePrefab, back.gameObject, 2f, -3f);
			birdAnim winner = Script<birdAnim> ("winner", typeof (SpriteRenderer));
			winner.sprites = Enumerable.Range (0, 90).Select (i => new Sprite ()).ToArray ();
			Child (newHighScorePrefab, winner.gameObject, 0f, 1f);

			HUD hud = Script<HUD> ("HUD", typeof (AudioSource));
			hud.startButton = Tag ("tap");
			hud.healthBar = Make ("healthBar");
			hud.healthBarScale = Tag ("healthbar");
			hud.pointsBar = Make ("pointsBar");
			GameObject cloud = Make ("cloud", typeof (moveMainClouds));
			hud.clouds = new GameObject[] { cloud, cloud, cloud, cloud };
			// scored is put right away at (-3, 8), and the HUD gets that copy's GUIText, so text
			// set through the field shows on the placed object.
			hud.scored = Put (Make ("scored", typeof (GUIText)), -3f, 8f).guiText;
			hud.gameOver = gameOver;
			hud.achievementUnlocked = achievementUnlocked;
			hud.newHighScorePrefab = newHighScorePrefab;
			Put (hud.gameObject);
			Put (Tag ("newHighScore2", typeof (GUIText)), 0f, 0f, -16f);

			//the flyers, their blood and blast, and the pause screen.
			blood blood = Script<blood> ("blood");
			// The field is set before any copy is made, and Copy clones fields, so every copy
			// starts with nextUsage 0.5.
			blood.nextUsage = 0.5f;
			blastAnim blast = Script<blastAnim> ("blast");
			blast.gameOver = gameOver;
			blast.achievementUnlocked = achievementUnlocked;
			blast.newHighScorePrefab = newHighScorePrefab;
			GameController controller = Script<GameController> ("GameController");
			controller.bird = Tag ("bird", typeof (Animator), typeof (moveBird));
			controller.bomb = Tag ("bomb", typeof (AudioSource), typeof (moveBird));
			foreach (GameObject flyer in new[] { controller.bird, controller.bomb }) {
				moveBird move = flyer.GetComponent<moveBird> ();
				move.blood = blood.gameObject;
				move.blast = blast.gameObject;
				// Only the clip names are used: AudioSource.PlayClipAtPoint prints "sound: " and
				// the name, and the tests search the output for those lines.
				move.deadBird = new AudioClip { name = "deadBird" };
				move.explosion = new AudioClip { name = "explosion" };
			}
			controller.pauseScreen = Panel ("pause");
			controller.pauseScreen.tag = "PauseScreen";
			// GameController puts the pause panel at (0, 0, -5), so resume lands at (0, 1, -5),
			// above reload at (-1, -2, -5) and menu at (1, -2, -5).
			Child (controller.pauseScreen, Tag ("pauseResume", typeof (pauseScreenButtons)), 0f, 1f);
			Put (controller.gameObject);

			// The tests and play/ look up the tag bar to hand the racket to Host.Contact. Its
			// handles sit 1.5 above and below it.
			GameObject racket = Tag ("bar", typeof (racketMovement));
			Child (racket, Make ("upperHandle", typeof (moveUpperHandle)), 0f, 1.5f);
			Child (racket, Make ("lowerHandle", typeof (moveLowerHandle)), 0f, -1.5f);
			Put (racket);
		};
	}
}
