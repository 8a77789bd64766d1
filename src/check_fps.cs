/*
 * Draws two IMGUI buttons on the left screen edge, each a fifth of the width and a tenth of the
 * height, that deactivate and reactivate the assigned timber object.
 */
using UnityEngine;

public class check_fps : MonoBehaviour {
    public GameObject timber;
	// Use this for initialization
	void Start () {
    }
	
	// Update is called once per frame
	void Update () {
	}

    void OnGUI()
    {
        if (GUI.Button(new Rect(Screen.width * 0.0f, Screen.height * 0.3f, Screen.width * 0.2f, Screen.height * 0.1f), "Disable"))
        {
            timber.SetActive(false);
        }

        if (GUI.Button(new Rect(Screen.width * 0.0f, Screen.height * 0.5f, Screen.width * 0.2f, Screen.height * 0.1f), "Enable"))
        {
            timber.SetActive(true);
        }
    }
}
