using UnityEngine;

/// <summary>
/// Losing red or green from either group fails the level; completion needs both blues gone.
/// </summary>
public class level_6_failed : MonoBehaviour {
	public GameObject civil_red;           // Assign Different civilian to this game object
	public GameObject civil_blue;
	public GameObject civil_green;   
	public GameObject civil_red1;           // Assign Different civilian to this game object
	public GameObject civil_blue1;
	public GameObject civil_green1;   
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
			// && binds tighter than ||, so civil_red == null fires even when decided is already true.
			if (civil_red == null || civil_red1 ==null && decided == false) {
				check = false;
				decided = true;
				PlayerPrefs.SetString ("level_failed_complete", "failed");
			}
			if(civil_green == null || civil_green1 == null && decided == false) {
				check = false;
				decided = true;
				PlayerPrefs.SetString ("level_failed_complete", "failed");
			}
			// Reached in the same frame after a fail, since check is cleared but not re-read, so
			// this can overwrite it with "complete".
			if(civil_blue == null && civil_blue1 == null && decided == false) {
				check = false;
				decided = true;
				PlayerPrefs.SetString ("level_failed_complete", "complete");
			}
		}
	}

	void OnTriggerEnter(Collider col){
	}

}
