/*
 * Counts logs striking anything but the truck, trailer or attach point, adding one to the saved
 * "timber" value, and ends the game at four.
 */
using UnityEngine;

public class triiger_woods : MonoBehaviour {

	AudioClip wood_collide;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col){

		if(col.gameObject.tag !="Traila"&& col.gameObject.tag !="Truck"&& col.gameObject.tag !="Attach"){
			PlayerPrefs.SetInt("timber" , PlayerPrefs.GetInt("timber")+1 );
			
			// A solid capsule no longer raises trigger events, so each log counts once.
			gameObject.GetComponent<CapsuleCollider>().isTrigger = false;
			gameObject.GetComponent<triiger_woods>().enabled = false;
			print(PlayerPrefs.GetInt("timber"));
			if(PlayerPrefs.GetInt("timber")>=4){
				
				GameManager.GameOver = true;
			}
			print(col.gameObject.name);
		}
		}

}
