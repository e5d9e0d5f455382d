/*
 * Decides the level from which civilian is removed first: losing civil_red writes "complete", and
 * losing civil_green or civil_blue writes "failed". A trigger contact with a civil_enemy-tagged
 * object also fails it. decided keeps only the first outcome.
 */
using UnityEngine;

public class level_1_failed : MonoBehaviour {
	public GameObject civil_red;           // Assign Different civilian to this game object
	public GameObject civil_blue;
	public GameObject civil_green;   

	bool decided;
	bool check = true;

	// Use this for initialization
	void Start () {
		check = true;
		decided = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(check){
			// Red is tested first, so red and green gone in the same frame still count as
			// complete.
			if(civil_red == null && decided == false) {
				check = false;
				decided = true;
				PlayerPrefs.SetString ("level_failed_complete", "complete");
			}
			if(civil_green == null && decided == false) {
				check = false;
				decided = true;
				PlayerPrefs.SetString ("level_failed_complete", "failed");
			}
			if(civil_blue == null && decided == false) {
				check = false;
				decided = true;
				PlayerPrefs.SetString ("level_failed_complete", "failed");
			}
		}
	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "civil_enemy" && decided == false) {
			decided = true;
			PlayerPrefs.SetString ("level_failed_complete", "failed");
		}
	}

}
