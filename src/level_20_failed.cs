using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Completes only when all three civilians are gone; a "civil_enemy" contact fails it first.
/// </summary>
public class level_20_failed : MonoBehaviour {
	public GameObject civil_red;
	public GameObject civil_blue;
	public GameObject civil_green; 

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
			if(civil_green == null && civil_red==null && civil_blue==null && decided == false) {
				decided = true;
				Debug.Log ("green");
				check = false;
				PlayerPrefs.SetString ("level_failed_complete", "complete");
				Destroy (civil_green);
			}
		}
	}

	/// <summary>
	/// Only decided stops a later write here, so a fail from contact blocks the completion check.
	/// </summary>
	void OnTriggerEnter(Collider col){
		if (col.gameObject.CompareTag ("civil_enemy") && decided == false) {
			decided = true;
			PlayerPrefs.SetString ("level_failed_complete", "failed");
		}
	}

}
