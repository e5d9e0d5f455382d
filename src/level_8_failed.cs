using UnityEngine;

/// <summary>
/// Destroying the watched object completes the level; a "helicoptor" contact fails it first.
/// </summary>
public class level_8_failed : MonoBehaviour {
	public GameObject civil;
	bool decided;	bool check =true;

	// Use this for initialization
	void Start () {
		check =true;
		decided = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (check){
			if (civil == null && decided == false) {
				check = false;
				decided = true;
				PlayerPrefs.SetString ("level_failed_complete", "complete");

			}
		}
	}

	/// <summary>
	/// Only decided blocks the write, so once a result exists, later contacts are ignored.
	/// </summary>
	void OnTriggerEnter(Collider col){
		if (col.gameObject.CompareTag ("helicoptor") && decided == false) {
			decided = true;
			PlayerPrefs.SetString ("level_failed_complete", "failed");
		}
	}

}
