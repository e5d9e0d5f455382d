using UnityEngine;

/// <summary>
/// The level completes as soon as the single watched object is destroyed; nothing here fails it.
/// </summary>
public class level_10_failed : MonoBehaviour {
	public GameObject civil;

	bool temp;
	bool check = true;

	// Use this for initialization
	void Start () {
		check = true;
		temp = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (check) {
			if (civil == null && temp == false) {
				temp = true;
				Debug.Log ("red");

				check = false;
				PlayerPrefs.SetString ("level_failed_complete", "complete");
			}
		}
	}
}
