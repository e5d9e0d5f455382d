/*
 * Five talking civilians stand still until an object tagged "civil_enemy" enters this trigger.
 * That sets the enemy's "boom" animation, and three seconds later each remaining civilian and the
 * enemy are swapped for ragdolls and two explosions appear, with "failed" stored three seconds
 * after that. Update separately stores "complete" once civil_enemy is destroyed while
 * level_12_failed.hit_bomb is false, or "failed" once any civilian is destroyed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class level_12 : MonoBehaviour {
		public GameObject[] civil;
	    public GameObject[] civil_ragdols;
		public GameObject civil_enemy;
		public GameObject civil_enemy_ragdoll;
		public GameObject goal_1;
		public GameObject gun;
		public GameObject Explosion;
		public GameObject Explosion_2;
    private bool check;
    private bool decided;

	void Start () {
			Explosion.SetActive (false);
			Explosion_2.SetActive (false);
			gun.SetActive (false);
			check = true;
			decided = false;
			for (int i =0; i < civil.Length; i++) {
					Debug.Log ("tri");
						// Agents and EvacuationAI1 are disabled so the civilians hold their
						// talking poses; the indices 0 to 4 below need at least five entries.
						civil [i].GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
						civil [i].GetComponent<EvacuationAI1>().enabled = false;
			}
			civil [0].GetComponent<Animator> ().SetBool ("talk", true);
			civil [1].GetComponent<Animator> ().SetBool ("cell_talk", true);
			civil [2].GetComponent<Animator> ().SetBool ("talk", true);
			civil [3].GetComponent<Animator> ().SetBool ("talk", true);
			civil [4].GetComponent<Animator> ().SetBool ("cell_talk", true);
	}

	

	/// <summary>
	/// check and decided latch the result so it is written once. The enemy test runs first, so if both
	/// conditions hit in one frame, "complete" wins.
	/// </summary>
	void Update () {
		if (check) {
				if (civil_enemy == null) {
						if (!level_12_failed.hit_bomb) {
								if (!decided) {
										decided = true;
										check = false;
											PlayerPrefs.SetString("level_failed_complete","complete");
								}
						}
				}
				// Losing any civilian fails the level.
				for (int i = 0; i < civil.Length; i++) {
						if (civil [i] == null) {
								if (!decided) {
										decided = true;
										check = false;
										PlayerPrefs.SetString("level_failed_complete","failed");
										
								}
								
								
						}
				}
		}
	}
	
	void OnTriggerEnter(Collider col) {
	
		if (col.gameObject.tag == "civil_enemy") {
				gun.SetActive (true);
				Debug.Log ("tri_1");
				civil_enemy.GetComponent<Animator> ().SetBool ("boom", true);
						civil_enemy.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;

						StartCoroutine ("wait_2");
				}
				}
	
	IEnumerator wait_2()
	{
		yield return new WaitForSeconds (3f);
		for (int i =0; i < civil.Length; i++) {
			// A civilian already shot stays where he fell.
			if (!civil[i]) continue;
			// civil_ragdols must line up with civil by index.
			Instantiate(civil_ragdols[i],civil[i].transform.position,civil[i].transform.rotation);
			// Deactivating does not make a Unity reference compare equal to null, so Update's
			// checks do not fire from this; the outcome on this path is written by wait_3.
			civil[i].SetActive(false);
		}
		Instantiate(civil_enemy_ragdoll,civil_enemy.transform.position,civil_enemy.transform.rotation);
		civil_enemy.SetActive (false);
		Explosion.SetActive (true);
		Explosion_2.SetActive (true);
		StartCoroutine ("wait_3");
	}

	IEnumerator wait_3()
	{
		yield return new WaitForSeconds(3f);
		PlayerPrefs.SetString("level_failed_complete","failed");
	}






}
