using UnityEngine;

public class MyTween : MonoBehaviour {

	public Vector3 from, to;
	public float speed;

	private Vector3 velocity = Vector3.zero;
	void Start () {
		transform.position = from;
		Go ();
	}
	
	// Update is called once per frame
	void Update () {
		Go ();
	}
	public void Go(){
		// One damped step a frame from where the object stands toward to, at most speed a second.
		transform.position = Vector3.SmoothDamp (transform.position, to, ref velocity, 0.3f, speed);
	}
}
