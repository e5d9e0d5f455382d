using UnityEngine;

/// <summary>
/// Losing the civilian fails the level and losing the villain completes it.
/// </summary>
public class level_13_failed : MonoBehaviour {
	public GameObject civil;
	public GameObject villian;

	bool temp;
	bool check = true;

	void Start () {
		check = true;
		temp = false;
	}
	
	// Update is called once per frame
	void Update () {
		// The civilian check comes first, so if both are gone in one frame the result is "failed".
		if (check) {
			if (civil == null && temp == false) {
				temp = true;
				Debug.Log ("red");

				check = false;
				PlayerPrefs.SetString ("level_failed_complete", "failed");
			} else {
				if (villian == null && temp == false) {
					temp = true;
					Debug.Log ("red");

					check = false;
					PlayerPrefs.SetString ("level_failed_complete", "complete");
				}
			}
		}
	}
}
