using UnityEngine;

/// <summary>
/// One panel of the menus; it is open while its object is active.
/// </summary>
public class Menu : MonoBehaviour {

	public bool isOpen {
		get { return gameObject.activeSelf; }
		set { gameObject.SetActive (value); }
	}
}
