using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Opens and closes the gameplay scene's menus and handles their buttons. Each scene load is kept in
/// async1, where LoadingPercentage2 reads its progress.
/// </summary>
public class gamplaymanager : MonoBehaviour {
	public static AsyncOperation async1;
	public CanvasGroup Rcccanvas;
	public Menu Pause_Menu;
	public Menu gameplaymenu;

	public void OtherMenuopen (Menu menu) {
		menu.isOpen = true;
	}

	public void OtherMenu (Menu menu) {
		menu.isOpen = false;
	}

	// Undoes what GameManager's pause did.
	public void resume () {
		GameManager.GamePaused = false;
		GameManager.PauseOnce = true;
		Time.timeScale = 1;
		if (PlayerPrefs.GetInt ("vol") == 1)
			AudioListener.volume = 1;
		else
			AudioListener.volume = 0;
		Rcccanvas.alpha = 1;
		Rcccanvas.interactable = Rcccanvas.blocksRaycasts = true;
		OtherMenu (Pause_Menu);
		OtherMenuopen (gameplaymenu);
	}

	public void restart () {
		async1 = SceneManager.LoadSceneAsync ("Gameplay");
	}

	public void next_level () {
		PlayerPrefs.SetInt ("loadlevel", PlayerPrefs.GetInt ("loadlevel") + 1);
		async1 = SceneManager.LoadSceneAsync ("Gameplay");
	}

	public void home () {
		async1 = SceneManager.LoadSceneAsync ("MainMenu");
	}
}
