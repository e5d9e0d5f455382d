/*
 * Polls each frame for which of two assigned objects is destroyed. A missing victim writes
 * "failed" and a missing perpetrator writes "complete". decided lets only the first outcome be
 * stored.
 */
using UnityEngine;

public class level_15_failed : MonoBehaviour {
	public GameObject civil_victim;
	public GameObject civil_perpetrator;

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
			if (civil_victim == null && decided == false) {
				decided = true;
				Debug.Log ("red");
				check = false;

				PlayerPrefs.SetString ("level_failed_complete", "failed");
			} 
			// The victim is tested first, so if both vanish in one frame the result is failed.
			if (civil_perpetrator == null && decided == false) {
				decided = true;
				Debug.Log ("blue");
				check = false;

				PlayerPrefs.SetString ("level_failed_complete", "complete");
			}
		}
	}
}
