using UnityEngine;

/// <summary>
/// The level completes as soon as the single watched object is destroyed; nothing here fails it.
/// </summary>
public class level_10_failed : MonoBehaviour {
	public GameObject civil;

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
			if (civil == null && decided == false) {
				decided = true;
				Debug.Log ("red");

				check = false;
				PlayerPrefs.SetString ("level_failed_complete", "complete");
			}
		}
	}
}
