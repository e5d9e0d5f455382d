using UnityEngine;

/// <summary>
/// The same loss completes the level after a "Rope" contact and fails it before one.
/// </summary>
public class level_11_failed : MonoBehaviour {
	public GameObject civil1;
	bool check = false;
	bool decided;
	// Use this for initialization
	bool check1 = true;
	void Start () {
		check1 = true;
		check = false;
		decided = false;
	}
	
	// Update is called once per frame
	void Update () {
		// The rope branch clears check and the other clears check1, so each writes at most once.
		if (check) {
			if (civil1 == null && decided == false) {
				decided = true;
				Debug.Log ("green");

				check = false;
				PlayerPrefs.SetString ("level_failed_complete", "complete");
			}
		}
		else{
			if (check1) {
				if (civil1 == null && decided == false) {
					decided = true;
					Debug.Log ("green");

					check1 = false;
					PlayerPrefs.SetString ("level_failed_complete", "failed");
				}
			}
		}
	}
		


	/// <summary>
	/// The rope contact only flips mode; it can still switch to the completing branch while decided is
	/// false.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.CompareTag("Rope"))
			check = true;
	}

}
