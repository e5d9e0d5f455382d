/*
 * Each frame until decided is set, checks which assigned object has been destroyed: losing civil
 * writes "failed" and losing villian writes "complete", and only the first result is stored.
 */
using UnityEngine;

public class level_13_failed : MonoBehaviour {
	public GameObject civil;
	public GameObject villian;

	bool decided;
	bool check = true;

	void Start () {
		check = true;
		decided = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (check) {
			if (civil == null && decided == false) {
				decided = true;
				Debug.Log ("red");

				check = false;
				PlayerPrefs.SetString ("level_failed_complete", "failed");
			} else {
				if (villian == null && decided == false) {
					decided = true;
					Debug.Log ("red");

					check = false;
					PlayerPrefs.SetString ("level_failed_complete", "complete");
				}
			}
		}
	}
}
