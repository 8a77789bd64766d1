/*
 * Sets up and runs one truck-and-trailer level in a Unity scene, picking the level from the saved
 * "loadlevel" preference. Awake picks the truck and trailer objects, and Start applies the audio
 * setting, sets the countdown, places the camera and truck, shows an objective banner and destroys
 * the objects of the other levels. LateUpdate counts the timer down, ends the game when time runs
 * out, and fills the progress circle from attach_trailer or destination. When the static
 * stage_reached flag is raised, LateUpdate uses counter to move the truck and swap scene objects
 * for the next step. Delayed Invoke calls close the banners (disable, go_back) and unparent cargo
 * (timbers, oil_barrels, good_home_appliences).
 */
using UnityEngine;
using UnityEngine.UI;


public class level_enabling : MonoBehaviour
{

	/// <summary>
	/// Indexed by the counter value, so only entries 1 to 5 are read. Any non-zero entry marks that
	/// step as done, which is why step 2 storing 2 still blocks a repeat.
	/// </summary>
	private int[] stage_done = new int[10];
	public Text timer_text;
	public GameObject BG_music;
	public GameObject camera_main;
	public Text obj_text;
	public GameObject woods;
	public GameObject barrels;
	public GameObject home_Appliences;
	public GameObject[] level1_obj;
	public GameObject[] level2_obj;
	public GameObject[] level3_obj;
	public GameObject[] level4_obj;
	public GameObject[] level5_obj;
	public GameObject[] level6_obj;
	public GameObject[] level7_obj;
	public GameObject[] level8_obj;
	public GameObject[] level9_obj;
	public GameObject[] level10_obj;
	public GameObject[] Trailer_position_obj;
	public Transform[] level_positions;
	public GameObject blur_image;
	/// <summary>
	/// Awake sets this and main_trailer. Unity runs Awake before Start, so both are ready when
	/// Start and LateUpdate move or toggle them.
	/// </summary>
	private GameObject main_player_truck;
	public GameObject Blue_Truck;
	private GameObject main_trailer;
	public GameObject Blue_main_Trailer;
	public GameObject Blue_Large_Trailer;
	public GameObject Blue_Short_Trailer;
	/// <summary>
	/// This class only resets counter in Start and reads it in LateUpdate to choose which step to
	/// apply.
	/// </summary>
	public static int counter;
	public static bool stage_reached;
	/// <summary>
	/// True from the moment a step overlay opens until go_back runs 5 seconds later. While it is
	/// true, LateUpdate holds off the out-of-time game over.
	/// </summary>
	private bool blur_camera;			
	public Menu circle;
	public Image Fill_Circle;
	/// <summary>
	/// Whole seconds shown in timer_text, taken from current_timer after rounding.
	/// </summary>
	private int Goal_timer;
	/// <summary>
	/// Seconds left. Each level branch in Start sets it, and LateUpdate subtracts frame time from
	/// it.
	/// </summary>
	private float current_timer;
	/// <summary>
	/// False during the opening banner. disable sets it true 5 seconds later, except in the
	/// free-roam levels 11 and 12.
	/// </summary>
	private bool timer_bool;

	void Start()
	{

		// Keeps the countdown still while the opening banner shows.
		timer_bool=false;
		// GetInt returns 0 for a missing key, so audio stays on only when "vol" was saved as
		// exactly 1. Any other value, or no value, mutes everything through AudioListener.volume.
		if (PlayerPrefs.GetInt ("vol") == 1) {			
			BG_music.SetActive (true);
			AudioListener.volume=1;
		}
		else {			
			BG_music.SetActive (false);
			AudioListener.volume=0;
		}
		// Hides the RCCCanvas UI behind the intro banner without disabling it. disable brings the
		// alpha back to 1.
		GameObject.Find ("RCCCanvas").GetComponent<CanvasGroup>().alpha=0;
		// counter and stage_reached are static, so they keep their values across scene loads. They are
		// reset here so a replayed level starts from its first step.
		stage_reached = false;
		counter = 0;
		// Entries 4 and 5 are not reset here. They start at 0 from the field initializer on each
		// new instance of this component.
		stage_done [1] = 0;
		stage_done [2] = 0;
		stage_done [3] = 0;
		// Each level branch follows the same pattern: set the time limit, move the camera and
		// truck to the level's spawn, show the objective for 5 seconds, enable the level's root
		// object and destroy the other levels' roots. For example, level 1 gets 50 seconds and
		// spawns at level_positions[0].
		if (PlayerPrefs.GetInt ("loadlevel") == 1) {
			current_timer=50;
			camera_main.transform.position = level_positions [0].position;
			// Level 1 starts with all three cargo groups hidden.
			woods.SetActive (false);
			barrels.SetActive (false);
			home_Appliences.SetActive (false);
			blur_image.SetActive (true);
			obj_text.enabled = true;
			obj_text.text = "Level 1:  Follow the directions and Attach trailer to the truck in reverse!";
			Invoke ("disable", 5);
			level1_obj [0].SetActive (true);
			main_player_truck.transform.position = level_positions[0].position;
			main_player_truck.transform.rotation = level_positions [0].rotation;

			// Destroying the other levels' roots leaves only this level's objects in the scene.
			// Levels 3 to 5 keep their root at index 2 and the rest at index 0, so each list of
			// Destroy calls uses those same indices.
			Destroy (level2_obj [0]);
			Destroy (level3_obj [2]);
			Destroy (level4_obj [2]);			
			Destroy (level5_obj [2]);
			Destroy (level6_obj [0]);			
			Destroy (level7_obj [0]);
			Destroy (level8_obj [0]);
			Destroy (level9_obj [0]);
			Destroy (level10_obj [0]);
		}else if (PlayerPrefs.GetInt ("loadlevel") == 2) {
			current_timer=300;
			camera_main.transform.position = level_positions [1].position;
			blur_image.SetActive (true);
			obj_text.enabled = true;
			obj_text.text = "Level 2: Follow the directions and Park Truck and attached Trailer in parking lot" ;
			Invoke ("disable", 5);
			// Level 2 starts with the trailer already active, because parking with it attached is
			// the goal.
			main_trailer.SetActive (true);
			level2_obj[0].SetActive(true);
			main_player_truck.transform.position = level_positions[1].position;
			main_player_truck.transform.rotation = level_positions [1].rotation;
			Destroy (level1_obj [0]);
			Destroy (level3_obj [2]);
			Destroy (level4_obj [2]);			
			Destroy (level5_obj [2]);
			Destroy (level6_obj [0]);			
			Destroy (level7_obj [0]);
			Destroy (level8_obj [0]);
			Destroy (level9_obj [0]);
			Destroy (level10_obj [0]);
		}else if (PlayerPrefs.GetInt ("loadlevel") == 3) {
			current_timer=250;
			camera_main.transform.position = level_positions [2].position;
			blur_image.SetActive (true);
			obj_text.enabled = true;
			obj_text.text = "Level 3: Attach the log loaded trailer to the Truck and transport to the specified destination";
			Invoke ("disable",5);
			// Level 3 starts without cargo. Step 1 later brings in the trailer and the woods.
			level3_obj[2].SetActive(true);
			main_player_truck.transform.position = level_positions [2].position;
			main_player_truck.transform.rotation = level_positions [2].rotation;
			Destroy (level1_obj [0]);
			Destroy (level2_obj [0]);
			Destroy (level4_obj [2]);			
			Destroy (level5_obj [2]);
			Destroy (level6_obj [0]);			
			Destroy (level7_obj [0]);
			Destroy (level8_obj [0]);
			Destroy (level9_obj [0]);
			Destroy (level10_obj [0]);
		}else if (PlayerPrefs.GetInt ("loadlevel") == 4) {
			current_timer=250;
			camera_main.transform.position = level_positions [3].position;
			blur_image.SetActive (true);
			obj_text.enabled = true;
			obj_text.text = "Level 4: Attach the oil barrels filled Trailer to Truck and Transport it to the Petrol Pump";
			Invoke ("disable",5);
			level4_obj[2].SetActive(true);
			main_player_truck.transform.position = level_positions [3].position;
			main_player_truck.transform.rotation = level_positions [3].rotation;
			Destroy (level1_obj [0]);
			Destroy (level2_obj [0]);
			Destroy (level3_obj [2]);			
			Destroy (level5_obj [2]);
			Destroy (level6_obj [0]);			
			Destroy (level7_obj [0]);
			Destroy (level8_obj [0]);
			Destroy (level9_obj [0]);
			Destroy (level10_obj [0]);
		}else if (PlayerPrefs.GetInt ("loadlevel") == 5) {
			current_timer=250;
			camera_main.transform.position = level_positions [4].position;
			blur_image.SetActive (true);
			obj_text.enabled = true;
			obj_text.text = "Level 5: Attach Trailer filled with Appliances and transport it to Its Destination";
			Invoke ("disable",5);
			level5_obj [2].SetActive (true);
			main_player_truck.transform.position = level_positions [4].position;
			main_player_truck.transform.rotation = level_positions [4].rotation;
			Destroy (level1_obj [0]);
			Destroy (level2_obj [0]);
			Destroy (level3_obj [2]);			
			Destroy (level4_obj [2]);
			Destroy (level6_obj [0]);			
			Destroy (level7_obj [0]);
			Destroy (level8_obj [0]);
			Destroy (level9_obj [0]);
			Destroy (level10_obj [0]);
		}else if (PlayerPrefs.GetInt ("loadlevel") == 6) {
			current_timer=350;
			camera_main.transform.position = level_positions [5].position;
			blur_image.SetActive (true);
			obj_text.enabled = true;
			obj_text.text = "Level 6: Follow the directions and Park Trailer and truck! " ;
			Invoke ("disable", 5);
			level6_obj[0].SetActive(true);
			// Index 3 starts hidden. The counter 1 step for level 6 turns it back on.
			level6_obj[3].SetActive(false);
			main_player_truck.transform.position = level_positions [5].position;
			main_player_truck.transform.rotation = level_positions [5].rotation;

			Destroy (level1_obj [0]);
			Destroy (level2_obj [0]);
			Destroy (level3_obj [2]);			
			Destroy (level4_obj [2]);
			Destroy (level5_obj [2]);			
			Destroy (level7_obj [0]);
			Destroy (level8_obj [0]);
			Destroy (level9_obj [0]);
			Destroy (level10_obj [0]);
		}else if (PlayerPrefs.GetInt ("loadlevel") == 7) {
			current_timer=450;
			camera_main.transform.position = level_positions [6].position;
			blur_image.SetActive (true);
			obj_text.enabled = true;
			obj_text.text = "Level 7: Transport Oil barrels to the pump and Park Truck – Follow the directions";
			Invoke ("disable", 5);
			main_player_truck.transform.position = level_positions [6].position;
			main_player_truck.transform.rotation = level_positions [6].rotation;
			level7_obj[0].SetActive(true);
			// Index 3 starts hidden. The counter 1 step for level 7 turns it back on.
			level7_obj[3].SetActive(false);
			barrels.SetActive (true);
			// Barrels are unparented at once here. Level 9 waits 5 seconds through oil_barrels,
			// and level 5 waits 1 second after its first step.
			barrels.transform.parent = null;			
			Destroy (level1_obj [0]);
			Destroy (level2_obj [0]);
			Destroy (level3_obj [2]);			
			Destroy (level4_obj [2]);
			Destroy (level5_obj [2]);			
			Destroy (level6_obj [0]);
			Destroy (level8_obj [0]);
			Destroy (level9_obj [0]);
			Destroy (level10_obj [0]);
		}else if (PlayerPrefs.GetInt ("loadlevel") == 8) {
			current_timer=500;
			camera_main.transform.position = level_positions [7].position;
			blur_image.SetActive (true);
			obj_text.enabled = true;
			obj_text.text = "Level 8: Attach the log the filled trailer, transport the log and then park the truck as directed";
			Invoke ("disable", 5);
			level8_obj[0].SetActive(true);
			// Level 8 starts with no trailer. Its counter 1 step activates it together with the
			// woods.
			main_trailer.SetActive (false);
			main_player_truck.transform.position = level_positions [7].position;
			main_player_truck.transform.rotation = level_positions [7].rotation;
			Destroy (level1_obj [0]);
			Destroy (level2_obj [0]);
			Destroy (level3_obj [2]);			
			Destroy (level4_obj [2]);
			Destroy (level5_obj [2]);			
			Destroy (level6_obj [0]);
			Destroy (level7_obj [0]);
			Destroy (level9_obj [0]);
			Destroy (level10_obj [0]);
		}else if (PlayerPrefs.GetInt ("loadlevel") == 9) {
			current_timer=550;
			camera_main.transform.position = level_positions [8].position;
			blur_image.SetActive (true);
			obj_text.enabled = true;
			obj_text.text = "Level 9: Transport Oil Barrels to petrol pump, then Attach trailer and transport Home Furniture to its destination and then park Truck" ;
			Invoke ("disable", 5);
			// Runs at the same moment as disable, so the barrels are released as the countdown
			// starts.
			Invoke ("oil_barrels",5);
			main_trailer.SetActive (true);	
			barrels.SetActive (true); 
			main_player_truck.transform.position = level_positions [8].position;
			main_player_truck.transform.rotation = level_positions [8].rotation; 
			level9_obj [0].SetActive (true);
			Destroy (level1_obj [0]);
			Destroy (level2_obj [0]);
			Destroy (level3_obj [2]);			
			Destroy (level4_obj [2]);
			Destroy (level5_obj [2]);			
			Destroy (level6_obj [0]);
			Destroy (level7_obj [0]);
			Destroy (level8_obj [0]);
			Destroy (level10_obj [0]);
		}else if (PlayerPrefs.GetInt ("loadlevel") == 10) {
			current_timer=650;
			camera_main.transform.position = level_positions [9].position;
			blur_image.SetActive (true);
			obj_text.enabled = true;
			Invoke ("disable", 5);
			obj_text.text = "Level 10: Transport Timbers to village, then Attach trailer and transport oil Barrels to Petrol pump in the city, then Attach Trailer and transport Home Furniture to its destination and Then Park Truck";
			main_player_truck.transform.position = level_positions [9].position;
			main_player_truck.transform.rotation = level_positions [9].rotation;
			level10_obj [0].SetActive (true);
			woods.SetActive (true);
			main_trailer.SetActive (true);
			// Unparents the woods after 4 seconds, one second before the banner closes.
			Invoke ("timbers",4);
			Destroy (level1_obj [0]);
			Destroy (level2_obj [0]);
			Destroy (level3_obj [2]);			
			Destroy (level4_obj [2]);
			Destroy (level5_obj [2]);			
			Destroy (level6_obj [0]);
			Destroy (level7_obj [0]);
			Destroy (level8_obj [0]);
			Destroy (level9_obj [0]);
		}else if (PlayerPrefs.GetInt ("loadlevel") == 11) {
			// Free roam hides the timer text. Because disable leaves timer_bool false for levels
			// 11 and 12, the 50000 seconds never count down. The level reuses level 10's spawn at
			// level_positions[9].
			timer_text.enabled=false;
			current_timer=50000;
			camera_main.transform.position = level_positions [9].position;
			blur_image.SetActive (true);
			obj_text.enabled = true;
			Invoke ("disable", 5);
			obj_text.text = "Level 11: Explore the city and drive you Truck – Free Roam" ;
			main_player_truck.transform.position = level_positions [9].position;
			main_player_truck.transform.rotation = level_positions [9].rotation;
			// Level 11 drives without the trailer. Level 12 below turns it on instead.
			main_trailer.SetActive (false);

			Destroy (level1_obj [0]);
			Destroy (level2_obj [0]);
			Destroy (level3_obj [2]);			
			Destroy (level4_obj [2]);
			Destroy (level5_obj [2]);			
			Destroy (level6_obj [0]);
			Destroy (level7_obj [0]);
			Destroy (level8_obj [0]);
			Destroy (level9_obj [0]);
			Destroy (level10_obj [0]);
		}else if (PlayerPrefs.GetInt ("loadlevel") == 12) {
			timer_text.enabled=false;
			current_timer=50000;
			camera_main.transform.position = level_positions [9].position;
			blur_image.SetActive (true);
			obj_text.enabled = true;
			Invoke ("disable", 5);
			obj_text.text = "Level 12: Explore the city with Truck attached to trailer – Free Roam" ;
			main_player_truck.transform.position = level_positions [9].position;
			main_player_truck.transform.rotation = level_positions [9].rotation;
			main_trailer.SetActive (true);
			Destroy (level1_obj [0]);
			Destroy (level2_obj [0]);
			Destroy (level3_obj [2]);			
			Destroy (level4_obj [2]);
			Destroy (level5_obj [2]);			
			Destroy (level6_obj [0]);
			Destroy (level7_obj [0]);
			Destroy (level8_obj [0]);
			Destroy (level9_obj [0]);
			Destroy (level10_obj [0]);
		}
	}

		/// <summary>
		/// Static flags keep their values across scene loads, so Awake clears the menu circle and
		/// the GameManager level-cleared and game-over flags before any frame runs.
		/// </summary>
		void Awake ()
		{
			circle.isOpen = false;
			GameManager.LevelCleared = false;
			GameManager.GameOver = false;
			// GunSelected is written as 0 just before it is read, so the blue truck branch is the
			// one taken.
			PlayerPrefs.SetInt ("GunSelected", 0);
			if (PlayerPrefs.GetInt ("GunSelected") == 0) {
			Blue_Truck.SetActive (true); 
			main_player_truck = Blue_Truck;
			main_trailer = Blue_main_Trailer;
				// A saved "large_trailer" of 1 shows the large trailer body. Any other value,
				// including a missing key, shows the short one.
				if (PlayerPrefs.GetInt ("large_trailer") == 1) {
					// Levels 6 and 7 need the trailer active from the start. Start turns it on or
					// off for the other levels.
					if (PlayerPrefs.GetInt ("loadlevel") == 6 || PlayerPrefs.GetInt ("loadlevel") == 7) {
						main_trailer.SetActive (true);
					}
					Blue_Large_Trailer.SetActive (true);
					Blue_Short_Trailer.SetActive (false);
				} else {
					if (PlayerPrefs.GetInt ("loadlevel") == 6 || PlayerPrefs.GetInt ("loadlevel") == 7) {
						main_trailer.SetActive (true);
					}
					Blue_Large_Trailer.SetActive (false);
					Blue_Short_Trailer.SetActive (true);
				}		
			}
		}
	/// <summary>
	/// Setting parent to null detaches the woods. By default, Unity keeps the object's world
	/// position when it is detached, and the woods no longer follow the object they were parented
	/// to.
	/// </summary>
	void timbers(){
		woods.transform.parent = null;
	}
	/// <summary>
	/// Detaches the home appliances in the same way. Step 1 of level 4 invokes this.
	/// </summary>
	void good_home_appliences(){
		home_Appliences.transform.parent = null;
	}
	/// <summary>
	/// Detaches the barrels in the same way. Levels 5 and 9 invoke this.
	/// </summary>
	void oil_barrels(){
		barrels.transform.parent = null;	
	}
		void LateUpdate ()
		{
		
			// The countdown only starts once disable sets timer_bool after the opening banner.
			if (timer_bool) {
				current_timer = current_timer - Time.deltaTime;	
				// Only the shown value is rounded to two decimals, so short frames still count,
				// e.g. 49.98734 shows as 49.99, and Goal_timer shows 49.
				float shown_timer = Mathf.Round (current_timer * 100f) / 100f;
				// The cast truncates toward zero. A remaining time of 0.4 shows 0, and so does
				// -0.3 on the frame that runs out.
				Goal_timer = (int)shown_timer;
				timer_text.text = Goal_timer.ToString ();
				}
			// Setting GameOver makes this block run only once. Because timer_bool stays true
			// during a step overlay, time keeps falling. If it reaches zero then, the game over
			// fires on the first frame after go_back clears blur_camera.
			if (current_timer <= 0 && !GameManager.LevelCleared && !GameManager.GameOver && !blur_camera) {
				timer_bool=false;
				GameObject.Find ("RCCCanvas").GetComponent<CanvasGroup> ().alpha = 0;
				circle.isOpen = false;
				GameManager.GameOver = true;
			}
			// A trailer trigger takes priority over a destination trigger. The fill grows from
			// timer_f: for example, timer_f = 1.4 gives (1.4 + 0.1) / 3 = 0.5, and the circle is
			// full at 2.9.
			if (attach_trailer.enter_trigger) {
				circle.isOpen = true;
				Fill_Circle.fillAmount = (attach_trailer.timer_f + 0.1f) / 3;
			} else if (destination.start_timer_bool) {
				circle.isOpen = true;
				Fill_Circle.fillAmount = (destination.timer_f + 0.1f) / 3;
			} else
				circle.isOpen = false;
				


			// stage_reached is raised elsewhere when a step is done. Each branch below clears it, so
			// one step is handled once per raise.
			if (stage_reached) {
				// The stage_done flags let each counter value run its step only once. A later raise
				// with the same counter passes through without re-placing the truck.
				if (counter == 1 && stage_done [1] == 0) {					
					// Every step opens the same way: the blur overlay comes on,
					// attach_trailer.done is set, the game over is held off, the vehicle UI is
					// hidden and go_back is scheduled for 5 seconds later. Only the level-specific
					// part after this differs.
					blur_image.SetActive (true);
					attach_trailer.done = true;
					blur_camera = true;
					GameObject.Find ("RCCCanvas").GetComponent<CanvasGroup> ().alpha = 0;
					Invoke ("go_back", 5);
					// Each level's step teleports the truck to one of its own marker objects and
					// copies that marker's rotation, so the next objective starts from a fixed
					// pose.
					if (PlayerPrefs.GetInt ("loadlevel") == 3) {
						print ("level 3");			
						main_player_truck.transform.position = level3_obj [1].transform.position;
						main_player_truck.transform.rotation = level3_obj [1].transform.rotation;
						obj_text.enabled = true;
						obj_text.text = "Nice job Now Transport Timbers to it,s Destination";
						level3_obj [4].SetActive (false);
						level3_obj [5].SetActive (false);
						level3_obj [6].SetActive (true);
						woods.SetActive (true);
						// Gives the woods one second to settle on the trailer before they are
						// unparented.
						Invoke ("timbers",1);
						main_trailer.SetActive (true);						
						level3_obj [3].SetActive (true);

					} else if (PlayerPrefs.GetInt ("loadlevel") == 4) {
						obj_text.enabled = true;
						obj_text.text = "Nice job now Take Home Furniture to Its Destination";
						main_player_truck.transform.position = level4_obj [1].transform.position;
						main_player_truck.transform.rotation = level4_obj [1].transform.rotation;
						level4_obj [4].SetActive (false);
						level4_obj [5].SetActive (false);
						level4_obj [6].SetActive (true);
						level4_obj [3].SetActive (true);
						home_Appliences.SetActive (true);

						// Releases the appliances one second after they appear, as level 3 does
						// with the woods.
						Invoke ("good_home_appliences",1);
						main_trailer.SetActive (true);
						level4_obj [0].SetActive (true);
					} else if (PlayerPrefs.GetInt ("loadlevel") == 5) {
						obj_text.enabled = true;
						obj_text.text = "Nice job now Take oil Barrel to Petrol pump in Village";
						barrels.SetActive (true);
						main_player_truck.transform.position = level5_obj [1].transform.position;
						main_player_truck.transform.rotation = level5_obj [1].transform.rotation;
						Invoke ("oil_barrels",1);
						level5_obj [4].SetActive (false);
						level5_obj [3].SetActive (true);
						level5_obj [5].SetActive (false);
						level5_obj [6].SetActive (true);
						main_trailer.SetActive (true);			
						level5_obj [0].SetActive (true);
					} else if (PlayerPrefs.GetInt ("loadlevel") == 6) {
						obj_text.enabled = true;
						obj_text.text = "Ohh good work , now park the truck in parking";
						main_player_truck.transform.position = level6_obj [1].transform.position;
						main_player_truck.transform.rotation = level6_obj [1].transform.rotation;
						level6_obj [3].SetActive (true);
						level6_obj [5].SetActive (true);
						level6_obj [4].SetActive (false);
						level6_obj [2].SetActive (true);

						// Level 6 drops the trailer so that the next task parks the truck alone.
						main_trailer.SetActive (false);
					} else if (PlayerPrefs.GetInt ("loadlevel") == 7) {
						main_player_truck.transform.position = level7_obj [1].transform.position;
						main_player_truck.transform.rotation = level7_obj [1].transform.rotation;
						obj_text.enabled = true;
						obj_text.text = "Ohh Thank you , now park the truck in Village";
						level7_obj[3].SetActive(true);			
						level7_obj[2].SetActive(true);					
						main_trailer.SetActive (false);
					barrels.SetActive (false);					
				}else if (PlayerPrefs.GetInt ("loadlevel") == 8) {						
						// Always true here, because the enclosing branch already requires counter
						// to be 1.
						if (counter == 1) {
						main_player_truck.transform.position = level8_obj [3].transform.position;
						main_player_truck.transform.rotation = level8_obj [3].transform.rotation;
						woods.SetActive (true);
						obj_text.enabled = true;
						obj_text.text = "Good Work , Now transport Woods to it,s destination";		
						main_trailer.SetActive (true);										
						level8_obj[1].SetActive(false);								
						level8_obj[3].SetActive(false);							
						level8_obj[6].SetActive(true);			

					}
				}else if (PlayerPrefs.GetInt ("loadlevel") == 9) {
						// In level 9, step 1 ends the barrel delivery. It hides the barrels and
						// the trailer before the trailer-attach task.
						main_player_truck.transform.position = level9_obj [1].transform.position;
						main_player_truck.transform.rotation = level9_obj [1].transform.rotation;
						level9_obj [4].SetActive (true);
						level9_obj [5].SetActive (true);
						obj_text.enabled = true;
						obj_text.text = "Good Work , Now Attach trailer to Truck";		
						barrels.SetActive (false);
						main_trailer.SetActive (false);
				}else if (PlayerPrefs.GetInt ("loadlevel") == 10) {
						// Level 10 uses markers from index 10 upward for truck placement: 10, 11,
						// 12 and 13 for steps 1 to 4, and 14 for step 5.
						main_player_truck.transform.position = level10_obj[10].transform.position;
						main_player_truck.transform.rotation = level10_obj[10].transform.rotation;
						main_trailer.SetActive (false);
						obj_text.enabled = true;			
						obj_text.text = "Good Work , Now Attach trailer to Truck and transport Oil barrels to Village";										
						woods.SetActive (false);										
						level10_obj[1].SetActive(false);							
						level10_obj[4].SetActive(true);					
						level10_obj[5].SetActive(true);			
					}
					// Levels 1 and 2 have no branch in this step, so for them only the shared
					// overlay actions above take place before the step is marked done.
					stage_done [1] = 1;
					stage_reached = false;			

				} else if (counter == 2 && stage_done [2] == 0) {				
					blur_image.SetActive (true);
					attach_trailer.done = true;
					blur_camera = true;
					GameObject.Find ("RCCCanvas").GetComponent<CanvasGroup> ().alpha = 0;
					Invoke ("go_back", 5);
					// The step is marked done before the level branches, unlike the other steps.
					// The effect is the same, because only a non-zero value is checked.
					stage_done [2] = 2;			
					if (PlayerPrefs.GetInt ("loadlevel") == 8) {						
						if (counter == 2) {
						print ("counter == 2");
						main_player_truck.transform.position = level8_obj [4].transform.position;
						main_player_truck.transform.rotation = level8_obj [4].transform.rotation;
							level8_obj [3].SetActive(false);						    
							level8_obj [2].SetActive(true);																				
							level8_obj [5].SetActive(true);		
						obj_text.enabled = true;
						obj_text.text = "Good Work , Now Park the Truck";	
						woods.SetActive (false);
						level8_obj[1].SetActive(false);						
						main_trailer.SetActive (false);						
					}
					} else if (PlayerPrefs.GetInt ("loadlevel") == 9) {
						main_player_truck.transform.position = level9_obj [2].transform.position;
						main_player_truck.transform.rotation = level9_obj [2].transform.rotation;
						print ("counter ==2");
						obj_text.enabled = true;
						obj_text.text = "Good Work , Transport the Home Furniture to it,s Destination";	
						level9_obj[8].SetActive(true);			
						level9_obj[5].SetActive(false);
						home_Appliences.SetActive (true);
						main_trailer.SetActive (true);	
				}else if (PlayerPrefs.GetInt ("loadlevel") == 10) {
						main_player_truck.transform.position = level10_obj[11].transform.position;
						main_player_truck.transform.rotation = level10_obj[11].transform.rotation;
						level10_obj[5].SetActive(false);			
						obj_text.enabled = true;			
						obj_text.text = "Good Work , now transport oil Barrels";							
						level10_obj[2].SetActive(true);			
						main_trailer.SetActive (true);	
						barrels.SetActive (true);
				}

				// Clearing the flag here, after the level-specific changes, means the next raise
				// is needed before step 3 can apply.
				stage_reached = false;

				}else if (counter == 3 && stage_done [3] == 0) {
					blur_image.SetActive (true);
					attach_trailer.done = true;
					blur_camera = true;
					GameObject.Find ("RCCCanvas").GetComponent<CanvasGroup> ().alpha = 0;
					Invoke ("go_back", 5);
				// Only levels 9 and 10 have a third step.
				if (PlayerPrefs.GetInt ("loadlevel") == 9) {
						main_player_truck.transform.position = level9_obj [3].transform.position;
						main_player_truck.transform.rotation = level9_obj [3].transform.rotation;
						obj_text.enabled = true;
						obj_text.text = "Good Work , Now Park the Truck";
						level9_obj[6].SetActive(true);	
						level9_obj[9].SetActive(true);	
						home_Appliences.SetActive (false);						
						main_trailer.SetActive (false);
				}else if (PlayerPrefs.GetInt ("loadlevel") == 10) {
						main_player_truck.transform.position = level10_obj[12].transform.position;
						main_player_truck.transform.rotation = level10_obj[12].transform.rotation;
						main_trailer.SetActive (false);			
						obj_text.enabled = true;			
						obj_text.text = "Good Work , Attach Truck To Trailer and transport Home Furniture";										
						barrels.SetActive (false);										
						level10_obj[6].SetActive(true);				
						level10_obj[7].SetActive(true);				
					}
					stage_done [3] = 1;
					stage_reached = false;
				}else if (counter == 4 && stage_done [4] == 0) {
					blur_image.SetActive (true);
					attach_trailer.done = true;
					blur_camera = true;
					GameObject.Find ("RCCCanvas").GetComponent<CanvasGroup> ().alpha = 0;
					Invoke ("go_back", 5);
					// Steps 4 and 5 apply only to level 10. For any other level, they only show
					// the overlay and mark themselves done.
					if (PlayerPrefs.GetInt ("loadlevel") == 10) {
						main_player_truck.transform.position = level10_obj [13].transform.position;
						main_player_truck.transform.rotation = level10_obj [13].transform.rotation;
						print ("10 counter 4");
						obj_text.enabled = true;			
						obj_text.text = "Good Work , Transport Home Furniture to it,s Destination";									
						main_trailer.SetActive (true);				
						level10_obj[7].SetActive(false);			
						home_Appliences.SetActive (true);					
						level10_obj[3].SetActive(true);			
					}
					stage_done [4] = 1;
					stage_reached = false;
				}else if (counter == 5 && stage_done [5] == 0) {
					blur_image.SetActive (true);
					attach_trailer.done = true;
					blur_camera = true;
					GameObject.Find ("RCCCanvas").GetComponent<CanvasGroup> ().alpha = 0;
					Invoke ("go_back", 5);
					if (PlayerPrefs.GetInt ("loadlevel") == 10) {
						main_player_truck.transform.position = level10_obj [14].transform.position;
						main_player_truck.transform.rotation = level10_obj [14].transform.rotation;
						print ("10 counter 5");
					obj_text.enabled = true;			
					obj_text.text = "Good Work , Park the Truck";
						main_trailer.SetActive (false);
						home_Appliences.SetActive (false);						
						level10_obj[8].SetActive(true);				
						// Shows the final parking objects for level 10 and drops the trailer and
						// appliances, so the truck parks alone.
						level10_obj[16].SetActive(true);					
				}
					stage_done [5] = 1;
					stage_reached = false;

				}
		}
		}
		/// <summary>
		/// Closes a step overlay. It does not touch timer_bool, so the countdown that kept running
		/// continues, and clearing blur_camera lets the out-of-time check fire again.
		/// </summary>
		void go_back ()
		{
			obj_text.enabled = false;
			GameObject.Find ("RCCCanvas").GetComponent<CanvasGroup> ().alpha = 1;
			blur_image.SetActive (false);
			blur_camera = false;
		
		}
		/// <summary>
		/// Closes the opening banner 5 seconds after Start. It also starts the countdown, except in
		/// the free-roam levels 11 and 12, where the timer stays stopped.
		/// </summary>
		void disable ()
		{
		if (PlayerPrefs.GetInt ("loadlevel") == 11 || PlayerPrefs.GetInt ("loadlevel") == 12) {
			timer_bool=false;
		}else timer_bool=true;			
		
			GameObject.Find ("RCCCanvas").GetComponent<CanvasGroup> ().alpha = 1;
			blur_image.SetActive (false);
			obj_text.enabled = false;
		
		}


}
