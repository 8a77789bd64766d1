/*
 * Counts how long a qualifying collider stays inside this trigger and, after three seconds,
 * advances the level. OnTriggerEnter checks the level and level_enabling.counter to decide whether
 * the entering object's tag qualifies, then plays a sound and sets enter_trigger. Update
 * accumulates time and, on completion, vibrates the device, sets level_enabling.stage_reached,
 * increments the counter and deactivates this object. OnTriggerExit applies the same checks to
 * stop and reset the count. The state is static, so all instances share it, and parking reads it.
 */
using UnityEngine;

public class attach_trailer : MonoBehaviour {

    /// <summary>
    /// Each instance's Start resets these static fields, so activating another zone clears the
    /// count and the done flag for every zone.
    /// </summary>
    public static bool enter_trigger;
    public static float timer_f;
    public static int timer;
    public static bool done;
    AudioClip reached;

	// Use this for initialization
	void Start () {
        // Loads the "destination2" clip from a Resources folder. It is played at volume scale 7 on
        // every qualifying entry.
        reached = Resources.Load("destination2") as AudioClip;
        timer_f = 0;
        timer = 0;
        done = false;
        enter_trigger = false;
	}
	
	// Update is called once per frame
	void Update () {

        if(enter_trigger)
        {
            timer_f += Time.deltaTime;
            // Truncation makes timer a whole-second count: at 2.98 seconds it is 2. Completion
            // therefore happens on the first frame where timer_f reaches 3.0.
            timer = (int)timer_f;
            // Because done is static and only Start clears it, once any zone completes, no zone
            // completes again until some instance's Start runs.
            if(timer >= 3 && !done)
            {
                Handheld.Vibrate();
                level_enabling.stage_reached = true;
                // Incrementing the counter moves ArrowPointer's target and these entry rules on to
                // the next stage.
                level_enabling.counter++;
                enter_trigger = false;
                this.gameObject.SetActive(false);
                done = true;
            }
        }
	}

    void OnTriggerEnter(Collider col)
    {
        if (PlayerPrefs.GetInt("loadlevel") == 6 || PlayerPrefs.GetInt("loadlevel") == 7)
        {
            if (col.gameObject.tag == "Truck")
            {
                this.gameObject.GetComponent<AudioSource>().PlayOneShot(reached, 7);
                enter_trigger = true;
            }
        }
        else if (PlayerPrefs.GetInt("loadlevel") == 8 && level_enabling.counter == 1)
        {
            if (col.gameObject.tag == "Truck")
            {
                this.gameObject.GetComponent<AudioSource>().PlayOneShot(reached, 7);
                enter_trigger = true;
            }
        }
        else if(PlayerPrefs.GetInt("loadlevel") == 9)
        {
            // On levels 9 and 10 the expected tag alternates with the counter: even stages want
            // "Truck" and odd stages want "Attach". Level 9 covers counters 0 to 2 and level 10
            // covers 0 to 5.
            if(level_enabling.counter == 0 || level_enabling.counter == 2)
            {
                if (col.gameObject.tag == "Truck")
                {
                    print("counter 1 and level 9");
                    this.gameObject.GetComponent<AudioSource>().PlayOneShot(reached, 7);
                    enter_trigger = true;
                }
            }
            else if(level_enabling.counter == 1)
            {
                if (col.gameObject.tag == "Attach")
                {
                    print("counter 1 and level 9");
                    this.gameObject.GetComponent<AudioSource>().PlayOneShot(reached, 7);
                    enter_trigger = true;
                }
            }
        }
        else if (PlayerPrefs.GetInt("loadlevel") == 10)
        {
            if (level_enabling.counter == 0 || level_enabling.counter == 2 || level_enabling.counter == 4)
            {
                if (col.gameObject.tag == "Truck")
                {
                    print("counter 0 and level 10");
                    this.gameObject.GetComponent<AudioSource>().PlayOneShot(reached, 7);
                    enter_trigger = true;
                }
            }
            else if (level_enabling.counter == 1 || level_enabling.counter == 3 || level_enabling.counter == 5)
            {
                if (col.gameObject.tag == "Attach")
                {
                    print("counter 1 and level 10");
                    this.gameObject.GetComponent<AudioSource>().PlayOneShot(reached, 7);
                    enter_trigger = true;
                }
            }
        }
        else if (col.gameObject.tag == "Attach" && level_enabling.counter == 0)
        {
            enter_trigger = true;
            this.gameObject.GetComponent<AudioSource>().PlayOneShot(reached, 7);
        }
    }

    void OnTriggerExit(Collider col)
    {
        // Mirrors the entry rules, using the counter value at exit time. Leaving before three
        // seconds drops enter_trigger and restarts the count from zero on the next entry.
        if (PlayerPrefs.GetInt("loadlevel") == 6 || PlayerPrefs.GetInt("loadlevel") == 7)
        {
            if (col.gameObject.tag == "Truck")
            {
                enter_trigger = false;
                timer_f = 0;
            }
        }
        else if (PlayerPrefs.GetInt("loadlevel") == 8 && level_enabling.counter == 1)
        {
            if (col.gameObject.tag == "Truck")
            {
                enter_trigger = false;
                timer_f = 0;
            }
        }
        else if (PlayerPrefs.GetInt("loadlevel") == 9)
        {
            if (level_enabling.counter == 0 || level_enabling.counter == 2)
            {
                if (col.gameObject.tag == "Truck")
                {
                    print("counter 1 and level 9");
                    enter_trigger = false;
                    timer_f = 0;
                }
            }
            else if (level_enabling.counter == 1)
            {
                if (col.gameObject.tag == "Attach")
                {
                    print("counter 1 and level 9");
                    enter_trigger = false;
                    timer_f = 0;
                }
            }
        }
        else if (PlayerPrefs.GetInt("loadlevel") == 10)
        {
            if (level_enabling.counter == 0 || level_enabling.counter == 2 || level_enabling.counter == 4)
            {
                if (col.gameObject.tag == "Truck")
                {
                    print("counter 0 and level 10");
                    enter_trigger = false;
                    timer_f = 0;
                }
            }
            else if (level_enabling.counter == 1 || level_enabling.counter == 3 || level_enabling.counter == 5)
            {
                if (col.gameObject.tag == "Attach")
                {
                    print("counter 1 and level 10");
                    enter_trigger = false;
                    timer_f = 0;
                }
            }
        }
       else if(col.gameObject.tag == "Attach" && level_enabling.counter == 0)
        {
            enter_trigger = false;
            timer_f = 0;
        }
    }
}
