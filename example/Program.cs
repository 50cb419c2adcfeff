// The start: does the Unity player's part, and takes typed lines as clicks (README.md).
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs levels on the stubbed engine and reads one typed line at a time; each line either waits, or
/// calls a public method of the current level's script by name with integer arguments.
/// </summary>
public class Program {
	static MonoBehaviour script;

	/// <summary>
	/// Builds the objects the loaded level's script expects and returns that script. The story
	/// level gets three blank sprites with the renderer on the first; gameplay gets HUD texts,
	/// three buttons and the ad component; any other level gets a bare uiManager.
	/// </summary>
	public static MonoBehaviour BuildLevel () {
		GameObject level = new GameObject ();
		if (Application.loadedLevelName == "story") {
			storyUIManager story = level.AddComponent<storyUIManager> ();
			story.dynamicSprites = new Sprite[] { new Sprite (), new Sprite (), new Sprite () };
			level.AddComponent<SpriteRenderer> ().sprite = story.dynamicSprites [0];
			return story;
		}
		uiManager ui = level.AddComponent<uiManager> ();
		if (Application.loadedLevelName == "gameplay") {
			ui.scoreText = new Text ();
			ui.pointsText = new Text ();
			ui.pauseButton = new GameObject ().AddComponent<Button> ();
			ui.resumeButton = new GameObject ().AddComponent<Button> ();
			ui.forfietButton = new GameObject ().AddComponent<Button> ();
			ui.interstitialAdObject = level.AddComponent<interstitialAd> ();
		}
		return ui;
	}

	public static void Main () {
		Application.LoadLevel ("home");
		string line = "";
		// The first pass has an empty line, so it only builds the home level and runs a frame. The
		// loop ends at end of input, when ReadLine gives null, or after Application.Quit.
		while (line != null && Application.isPlaying) {
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			try {
				if (words.Length == 2 && words [0] == "wait") {
					// "wait 3" runs 30 frames of 0.1 s, which is three seconds of game time at
					// timeScale 1.
					for (int i = 0; i < int.Parse (words [1]) * 10; i++) {
						Engine.Frame (0.1f);
					}
				} else if (words.Length > 0) {
					MethodInfo button = script.GetType ().GetMethod (words [0]);
					if (button == null) {
						throw new Exception ("No button calls " + words [0]);
					}
					// Every word after the method name must parse as an int, so
					// "updateCollisionScore 10 -5" calls it with (10, -5).
					object[] arguments = new object[words.Length - 1];
					for (int i = 1; i < words.Length; i++) {
						arguments [i - 1] = int.Parse (words [i]);
					}
					button.Invoke (script, arguments);
				}
				// LoadLevel empties the behaviour list, so a call that changed level gets its new
				// scene built here before the frame that runs Awake and Start.
				if (Engine.behaviours.Count == 0) {
					script = BuildLevel ();
				}
				Engine.Frame (0);
			} catch (Exception e) {
				// Method.Invoke wraps a thrown exception, so the inner message is the useful one.
				Console.WriteLine ((e.InnerException ?? e).Message);
			}
			if (Application.loadedLevelName == "gameplay") {
				uiManager ui = (uiManager)script;
				Console.WriteLine (ui.scoreText.text + "  " + ui.pointsText.text + (Time.timeScale == 0 ? "  (paused)" : ""));
			} else if (Application.loadedLevelName == "story") {
				Console.WriteLine ("Page " + Array.IndexOf (((storyUIManager)script).dynamicSprites, script.GetComponent<SpriteRenderer> ().sprite));
			}
			line = Console.ReadLine ();
		}
	}
}
