/*
 * Detects when the level's arriving object reaches this trigger and clears the level once it stays
 * there three seconds. Entry plays a sound and starts a static timer that Update advances each
 * frame, while exit stops it and zeroes elapsed time. Clearing vibrates the device, stops
 * ArrowPointer following and sets GameManager.LevelCleared.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class destination : MonoBehaviour
{
    public static bool start_timer_bool=false;
    public static float timer_f=0;
    public static int timer=0;

    public static bool level_Clear_bool=false;

    AudioClip reached;

    bool done = false;
    // Start is called before the first frame update
    void Start()
    {
        reached = Resources.Load("destination2") as AudioClip;
        done = false;
        timer = 0;
        timer_f = 0;
        start_timer_bool = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (start_timer_bool)
        {
            timer_f = timer_f + Time.deltaTime;
            // Truncation means 2.9 seconds gives 2, so clearing waits for three full seconds of
            // contact.
            timer = (int)timer_f;
            if (timer >= 3&&done==false)
            {
                Handheld.Vibrate();
                // Stopping the timer here keeps this block from running again on later frames.
                start_timer_bool = false;
                ArrowPointer.follow_bool = false;

                GameManager.LevelCleared=true;
            }
        }
      
        
    }

    private void OnTriggerEnter(Collider obj)
    {
       // The loadlevel pref picks which tag counts as arriving: Attach when it is 1, Truck
       // otherwise.
       if(PlayerPrefs.GetInt("loadlevel")==1)
        {
            if (obj.gameObject.tag == "Attach")
            {
                this.gameObject.GetComponent<AudioSource>().PlayOneShot(reached, 7);
                start_timer_bool = true;
            }
        }
        else
        {
            if (obj.gameObject.tag == "Truck")
            {
                this.gameObject.GetComponent<AudioSource>().PlayOneShot(reached, 7);
                start_timer_bool = true;
            }
        }


      
    }
    private void OnTriggerExit(Collider obj)
    {
        if (PlayerPrefs.GetInt("loadlevel") == 1)
        {
            if (obj.gameObject.tag == "Attach")
            {
                start_timer_bool = false;
                // Zeroing on exit means the three seconds must be continuous.
                timer_f = 0;

            }
        }
        else
        {
            if (obj.gameObject.tag == "Truck")
            {
                start_timer_bool = false;
                timer_f = 0;
            }
        }
       
    }
}
