/*
 * Drives the game-over, level-cleared and paused states each frame from static flags that other
 * code can set. Start resets those flags, the time scale and several PlayerPrefs markers. Update
 * then checks GameOver first, then LevelCleared, then GamePaused. For the matching state it hides
 * the canvas, mutes audio, and uses the manager to swap the gameplay menu for that state's menu.
 * The Once flags keep the PlayerPrefs writes and the level counter from repeating every frame.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	public CanvasGroup Rcccanvas 
;
	public static bool GameOver;
	public static bool continue_game = true;
	public static bool LevelCleared;
	public static bool GamePaused;
	float move;
	public Menu Levelclear_menu;
	public Menu Pause_Menu;
	public Menu GameOver_Menu;
	public Menu gameplaymenu;
	public gamplaymanager Manager;

	bool LevelClearedOnce;
	bool GameOverOnce;
	public static bool PauseOnce;
	AudioSource audio;
	void Start () {
		PlayerPrefs.SetInt ("timber", 0);
		Time.timeScale = 1;
		audio = GetComponent<AudioSource> ();
		GameOver = false;
		LevelCleared = false;
		GamePaused = false;
		PlayerPrefs.SetInt ("Pause", 0);
		PlayerPrefs.SetInt ("LevelClear", 0);
		PlayerPrefs.SetInt ("GameOver", 0);
		PlayerPrefs.SetInt ("RewardVideo", 0);
		PlayerPrefs.SetInt ("Load", 0);
		LevelClearedOnce = true;
		GameOverOnce = true;
		PauseOnce = true;
		LevelCleared = false;
	}

	void Update () {

		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Escape only sets the pause state here; the pause branch below opens the menu on this
			// same frame.
			Time.timeScale = 0.00001f;
			GamePaused = true;

		}



		// The else-if order gives game over priority over level cleared, and level cleared over
		// pause, so only one menu opens even if several flags are true.
		if (GameOver) {
			Rcccanvas.alpha =0;
           	Rcccanvas.interactable= Rcccanvas.blocksRaycasts= false;
			AudioListener.volume = 0;
			if (GameOverOnce) {
					                PlayerPrefs.SetInt ("ShowVideoAD", 1);
				Manager.OtherMenuopen(GameOver_Menu);
				Manager.OtherMenu(gameplaymenu);
				Debug.Log ("gameisover ads");
				GameOverOnce = false;
				PlayerPrefs.SetInt ("GameOver", 1);

			}
		}else if (LevelCleared) {
			Rcccanvas.alpha =0;
          Rcccanvas.interactable= Rcccanvas.blocksRaycasts= false;
			AudioListener.volume = 0;

			 if (LevelClearedOnce) {
					print ("levelclear ads");
                        PlayerPrefs.SetInt ("ShowVideoAD", 1);

				// Adds one to the saved count of cleared levels, so 3 becomes 4; a missing key
				// reads as 0.
				PlayerPrefs.SetInt ("levelscleared", PlayerPrefs.GetInt ("levelscleared") + 1);
				Cursor.visible = true;
				Cursor.lockState = CursorLockMode.None;
				Manager.OtherMenuopen(Levelclear_menu);
				Manager.OtherMenu(gameplaymenu);
				Time.timeScale = 0.00001f;
				LevelClearedOnce = false;
			}

		}else if (GamePaused) {
			Rcccanvas.alpha =0;
           	Rcccanvas.interactable= Rcccanvas.blocksRaycasts= false;
			Cursor.visible = true;
			Cursor.lockState = CursorLockMode.None;
			// These menu calls repeat every frame while paused; PauseOnce guards only the
			// PlayerPrefs writes below.
			Manager.OtherMenuopen(Pause_Menu);
			Manager.OtherMenu(gameplaymenu);
			Time.timeScale = 0.00001f;
			AudioListener.volume = 0;
			if (PauseOnce) {
                        PlayerPrefs.SetInt ("ShowInterstitialAD", 1);
                        Debug.Log ("Pause");
				PauseOnce = false;
				PlayerPrefs.SetInt ("Pause", 1);
			}
		}
		if (!GamePaused && !GameOver && !LevelCleared) {

		}
	
	}
	
	/// <summary>
	/// Same effect as the Escape key in Update.
	/// </summary>
	public void gamepause(){
		Time.timeScale = 0.00001f;
		GamePaused = true;
	}

	private void Load(){
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.DontShow);
		Handheld.StartActivityIndicator();
	}
}
