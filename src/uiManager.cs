/*
 * Runs the HUD and menu buttons. Start sets health (score) to 100 and points to 0, then ticks
 * updateScore to add points until gameOverActive is called. Pause toggles time, audio and buttons,
 * and the other handlers load scenes, open links or quit.
 */
using UnityEngine;
using UnityEngine.UI;

public class uiManager : MonoBehaviour {
	public Text scoreText;
	public Text pointsText;
	public int score;
	public int points;
	private bool gameOver;

	public int prefCurrentScore;
	public int prefHighScore;
	public Button resumeButton;
	public Button forfietButton;
	public Button pauseButton;
	public interstitialAd interstitialAdObject;

	// Use this for initialization
	void Start () {

		if (pauseButton != null) {
			pauseButton.gameObject.SetActive (true);
		}
		if (resumeButton != null) {
			resumeButton.gameObject.SetActive (false);
		}
		if (forfietButton != null) {
			forfietButton.gameObject.SetActive (false);
		}

		gameOver = false;
		score = 100;
		points = 0;
		// The string name must match updateScore; it first runs after one second, then every half
		// second of scaled time, so pausing also halts points.
		InvokeRepeating ( "updateScore",1.0f, 1.0f/2.0f);
		Debug.Log("Starting prefHighScore =" + PlayerPrefs.GetInt ("highScore"));
	}
	
	// Update is called once per frame
	void Update () {
		if (scoreText != null) {
			scoreText.text = score+" %";
		}
		if (pointsText != null) {
			pointsText.text = "Score: "+points;
		}
	}

	public void Pause() {
		if (Time.timeScale == 1) {
			Time.timeScale = 0;
			AudioListener.pause = true;
			resumeButton.gameObject.SetActive (true);
			forfietButton.gameObject.SetActive (true);
			pauseButton.gameObject.SetActive (false);
		} else if (Time.timeScale == 0) {
			Time.timeScale = 1;
			AudioListener.pause = false;
			resumeButton.gameObject.SetActive (false);
			forfietButton.gameObject.SetActive (false);
			pauseButton.gameObject.SetActive (true);
		}

	}
	public void carHonk() {
		Application.LoadLevel ("story");
	}

	public void LoadInstructions() {
		Application.LoadLevel ("story");
	}

	public void Play () {
		Application.LoadLevel ("gameplay");
	}

	public void LoadPlayStoreURL() {
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Developer");
	}

	public void LoadBlackIceURL() {
		Application.OpenURL ("http://www.wikihow.com/Drive-on-Black-Ice");
	}

	public void backToHome() {
		Application.LoadLevel ("home");
		// timeScale and audio pause are global and would otherwise stay paused in the home scene.
		Time.timeScale = 1;
		AudioListener.pause = false;
		resumeButton.gameObject.SetActive (false);
		forfietButton.gameObject.SetActive (false);
		if (interstitialAdObject != null) {
			interstitialAdObject.showInterstitialAd ();
		}
	}

	public void Quit() {
		Application.Quit ();
	}

	private void updateScore() {
		if (gameOver == false) {
			points = points +1;
		// The clamp to zero sits inside the gameOver check, so it is skipped after game over.
		if (score < 0) {
				score = 0;
			}
		}
	}
	public void gameOverActive() {
		gameOver = true;
	}

	public void updateCollisionScore(int currentScore, int healthScore) {
		points = currentScore;
		score = healthScore;
		scoreText.text = score+" %";
		pointsText.text = "Score: "+currentScore;
		// This clamps negative health and, before game over, adds one point on top of
		// currentScore.
		updateScore ();
	}
}
