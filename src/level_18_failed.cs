/*
 * Completes the level only once both civil and civil_1 are destroyed. It fails the level when this
 * object's trigger touches a helicoptor-tagged collider. Whichever happens first sets decided and
 * blocks the other.
 */
using UnityEngine;

public class level_18_failed : MonoBehaviour {
	public GameObject civil;
	public GameObject civil_1;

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
			if (civil == null && decided == false && civil_1 ==null ) {
				decided = true;
				Debug.Log ("red");

				check = false;
				PlayerPrefs.SetString ("level_failed_complete", "complete");
			}
		}
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.CompareTag("helicoptor") && decided == false) {  
			decided = true;
			PlayerPrefs.SetString ("level_failed_complete", "failed");

		}
	}

}
