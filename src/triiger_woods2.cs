/*
 * Same tally as the capsule variant, for box colliders: a hit on anything untagged as truck parts
 * adds one to the saved "timber" count and sets GameManager.GameOver at four or more.
 */
using UnityEngine;

public class triiger_woods2 : MonoBehaviour {

	AudioClip wood_collide;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
	void OnTriggerEnter(Collider col){
		
		if(col.gameObject.tag !="Traila"&& col.gameObject.tag !="Truck"&& col.gameObject.tag !="Attach"){
			// The count lives in PlayerPrefs and nothing here resets it.
			PlayerPrefs.SetInt("timber" , PlayerPrefs.GetInt("timber")+1 );
			
			gameObject.GetComponent<BoxCollider>().isTrigger = false;
			gameObject.GetComponent<triiger_woods2>().enabled = false;
			print(PlayerPrefs.GetInt("timber"));
			if(PlayerPrefs.GetInt("timber")>=4){
				
				GameManager.GameOver = true;
			}
			print("woods collides with "+ col.gameObject.name);
			print("woods collides with tag == "+ col.gameObject.tag);
		}
	}

}
