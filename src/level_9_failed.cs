/*
 * Completes the level once both soldiers are destroyed. It fails the level when this object's
 * trigger touches a Civilian-tagged collider. decided makes whichever comes first the only value
 * written.
 */
using UnityEngine;

public class level_9_failed : MonoBehaviour {

	public GameObject soldier_1;
	public GameObject soldier_2;

	bool decided;
	bool check = true;

	// Use this for initialization
	void Start () {
		check = true;
		decided = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (check) {
			if (soldier_1 == null && soldier_2 == null && decided == false) {
				decided = true;
				check = false;
				PlayerPrefs.SetString ("level_failed_complete", "complete");
			}
		}
	}
	void OnTriggerEnter(Collider col){
		if (col.gameObject.CompareTag ("Civilian") && decided == false) {
			decided = true;
			PlayerPrefs.SetString ("level_failed_complete", "failed");
		}
	}
}
