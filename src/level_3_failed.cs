using UnityEngine;

/// <summary>
/// Losing the captain completes the level and losing the beggar fails it; the captain is checked
/// first.
/// </summary>
public class level_3_failed : MonoBehaviour {
	public GameObject civil_cap;           // Assign Different civilian to this game object
	public GameObject civil_beg;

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
			if (civil_cap == null && decided == false) {
				decided = true;
				check = false;
				PlayerPrefs.SetString ("level_failed_complete", "complete");

			}
			if(civil_beg == null && decided == false) {
				decided = true;
				check = false;
				PlayerPrefs.SetString ("level_failed_complete", "failed");
			}
		}
	}
}
