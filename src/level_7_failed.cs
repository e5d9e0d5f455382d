using UnityEngine;

/// <summary>
/// The level completes once the watched object is destroyed; there is no fail path.
/// </summary>
public class level_7_failed : MonoBehaviour {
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
				check = false;
				decided = true;
				PlayerPrefs.SetString ("level_failed_complete", "complete");
			}
		
		}
	}
}
