/*
 * Runs a scripted rope and civilian sequence from trigger contacts. A "Rope" contact swaps rp1 for
 * rp2 and sets "rope_climb". A "Civilian" contact disables the cabin's BoxCollider, swaps ch1 for
 * ch2 and hides rp2 after 17 seconds, then stores "failed" 12 seconds later.
 */
using UnityEngine;
using System.Collections;

public class level_11 : MonoBehaviour {
	public Animator anim;
	public GameObject ch1;
	public GameObject ch2;
	public GameObject rp1;
	public GameObject rp2;
	public GameObject cabin;
	// Use this for initialization
	void Start () {
		rp1.SetActive (true);
		rp2.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col)
	{if (col.gameObject.CompareTag ("Rope")) {
			Debug.Log("trigger");
						rp2.SetActive (true);
						rp1.SetActive (false);
						anim.SetBool ("rope_climb", true);
				}
		if (col.gameObject.CompareTag ("Civilian")) {
			Debug.Log("trigger1");
			// String form of StartCoroutine, so the name must match the coroutine method.
			StartCoroutine("wait");
				}
	}
	IEnumerator wait()
	{
		cabin.GetComponent<BoxCollider> ().enabled = false;
		Debug.Log ("wait");
		yield return new WaitForSeconds (17);
		ch1.SetActive (false);
		rp2.SetActive (false);
		ch2.SetActive (true);
		StartCoroutine ("wait1");
	}
	IEnumerator wait1()
	{
		Debug.Log ("wait");
		yield return new WaitForSeconds (12);
		PlayerPrefs.SetString("level_failed_complete","failed");
	}

}
