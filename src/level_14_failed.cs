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

	bool temp;
	bool check = true;

	void Start () {
		check = true;
		temp = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Civilians are tested before the thief, so a loss in the same frame as the thief's
		// removal counts as failed.
		if (check) {
			if (civil_red == null && temp == false) {
				temp = true;
				Debug.Log ("red");
				check = false;

				PlayerPrefs.SetString ("level_failed_complete", "failed");
			}
			if (civil_green == null && temp == false) {
				temp = true;
				Debug.Log ("green");
				check = false;

				PlayerPrefs.SetString ("level_failed_complete", "failed");
			}
			if (civil_blue == null && temp == false) {
				temp = true;
				Debug.Log ("blue");
				check = false;

				PlayerPrefs.SetString ("level_failed_complete", "failed");
			}
			if(thief == null && temp == false) {
				temp = true;
				Debug.Log ("blue");
				check = false;

				PlayerPrefs.SetString ("level_failed_complete", "complete");
			}
		}
	}
		

	/// <summary>
	/// Contact with a "car" fails the level; check stays true, but temp blocks any later writes
	/// from Update.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.CompareTag("car") && temp == false) {
			temp = true;
			Debug.Log ("car");

			PlayerPrefs.SetString ("level_failed_complete", "failed");
		}
	}

}
