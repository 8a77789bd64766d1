using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The main menu's buttons. They write the settings that level_enabling reads; the level load is kept in
/// async2, where LoadingPercentage reads its progress.
/// </summary>
public class MenuManger : MonoBehaviour {
	public static AsyncOperation async2;

	public void sound_on () {
		PlayerPrefs.SetInt ("vol", 1);
	}

	public void sound_off () {
		PlayerPrefs.SetInt ("vol", 0);
	}

	public void large_trailer () {
		PlayerPrefs.SetInt ("large_trailer", 1);
	}

	public void short_trailer () {
		PlayerPrefs.SetInt ("large_trailer", 0);
	}

	// level is 1 to 12, one button each.
	public void level_select (int level) {
		PlayerPrefs.SetInt ("loadlevel", level);
		async2 = SceneManager.LoadSceneAsync ("Gameplay");
	}
}
