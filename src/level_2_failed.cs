/*
 * Picks the level outcome from the first civilian found destroyed: a missing civil_green writes
 * "complete", and a missing civil_red or civil_blue writes "failed". A trigger hit from a
 * civil_enemy-tagged object also writes "failed". decided keeps the first result.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class level_2_failed : MonoBehaviour {
	public GameObject civil_red;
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
		if (check) {
			// Red is tested before green, so if both are gone in one frame the result is failed.
			if (civil_red == null && decided == false) {
				check = false;
				decided = true;
				PlayerPrefs.SetString ("level_failed_complete", "failed");
				Destroy (civil_red);
			}
			if (civil_green == null && decided == false) {
				check = false;
				decided = true;
				PlayerPrefs.SetString ("level_failed_complete", "complete");
				Destroy (civil_green);
			}
			if (civil_blue == null && decided == false) {
				check = false;
				decided = true;
				PlayerPrefs.SetString ("level_failed_complete", "failed");
				Destroy (civil_blue);
			}
		}
	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.CompareTag ("civil_enemy") && decided == false) {
			PlayerPrefs.SetString ("level_failed_complete", "failed");
			decided = true;
		}
	}

}
