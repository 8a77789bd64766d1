/*
 * Colors this object red, then every 0.2 seconds recolors it green while
 * destination.start_timer_bool or attach_trailer.enter_trigger is true, and red otherwise.
 */
using UnityEngine;

public class parking : MonoBehaviour {

	// Use this for initialization
	void Start () {
	    this.gameObject.GetComponent<MeshRenderer>().material.color = Color.red;
        InvokeRepeating("check", 0.2f, 0.2f);
	}

    void check()
    {
        if (destination.start_timer_bool || attach_trailer.enter_trigger)
        {
            this.gameObject.GetComponent<MeshRenderer>().material.color = Color.green;
        }
        else
        {
            this.gameObject.GetComponent<MeshRenderer>().material.color = Color.red;
        }
    }

    void Update()
    {
    }
	
}
