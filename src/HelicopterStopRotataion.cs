using UnityEngine;

public class HelicopterStopRotataion : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnCollisionEnter (Collision obj)
	{

		// Freezing and going kinematic stops physics from spinning the body after impact.
		gameObject.GetComponent<Rigidbody> ().freezeRotation = true;
		gameObject.GetComponent<Rigidbody> ().isKinematic = true;
		// The object and its first child both need a RotateTyre.
		gameObject.GetComponent<RotateTyre>().speed = 0.5f;
		gameObject.transform.GetChild (0).gameObject.GetComponent<RotateTyre>().speed = 0.5f;
	}
}
