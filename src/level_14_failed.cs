using UnityEngine;

/// <summary>
/// Losing any civilian fails the level and removing the thief completes it, whichever is detected
/// first.
/// </summary>
public class level_14_failed : MonoBehaviour {
	public GameObject civil_red;
	public GameObject civil_blue;
	public GameObject civil_green;
	public GameObject thief;

	bool decided;
	bool check = true;

	void Start () {
		check = true;
		decided = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Civilians are tested before the thief, so a loss in the same frame as the thief's
		// removal counts as failed.
		if (check) {
			if (civil_red == null && decided == false) {
				decided = true;
				Debug.Log ("red");
				check = false;

				PlayerPrefs.SetString ("level_failed_complete", "failed");
			}
			if (civil_green == null && decided == false) {
				decided = true;
				Debug.Log ("green");
				check = false;

				PlayerPrefs.SetString ("level_failed_complete", "failed");
			}
			if (civil_blue == null && decided == false) {
				decided = true;
				Debug.Log ("blue");
				check = false;

				PlayerPrefs.SetString ("level_failed_complete", "failed");
			}
			if(thief == null && decided == false) {
				decided = true;
				Debug.Log ("blue");
				check = false;

				PlayerPrefs.SetString ("level_failed_complete", "complete");
			}
		}
	}
		

	/// <summary>
	/// Contact with a "car" fails the level; check stays true, but decided blocks any later writes
	/// from Update.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.CompareTag("car") && decided == false) {
			decided = true;
			Debug.Log ("car");

			PlayerPrefs.SetString ("level_failed_complete", "failed");
		}
	}

}
