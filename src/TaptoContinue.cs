using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The first screen: a tap loads the main menu, kept in async1 for LoadingPercentage1.
/// </summary>
public class TaptoContinue : MonoBehaviour {
	public static AsyncOperation async1;

	public void tap () {
		async1 = SceneManager.LoadSceneAsync ("MainMenu");
	}
}
