/*
 * When the collider named "Stop Cube" enters this object's trigger, this disables that collider so
 * it stops firing, hides PathForRealTarget2 and switches the Animator from walking to talking.
 * Flag stays true from Start until then.
 */
using UnityEngine;

public class StopManForLevel26 : MonoBehaviour {
	public GameObject PathForRealTarget2;
	public bool flag=false;

	// Use this for initialization
	void Start () {
		flag = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider obj){
		if (obj.gameObject.name == "Stop Cube") {
			obj.enabled=false;
		
			PathForRealTarget2.SetActive(false);
			this.gameObject.GetComponent<Animator> ().SetBool ("Talking", true);
			this.gameObject.GetComponent<Animator> ().SetBool ("Walk", false);
			flag = false;
		}
	}
}
