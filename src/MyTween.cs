using UnityEngine;

public class MyTween : MonoBehaviour {

	public Vector3 from, to;
	public float speed;

	private Vector3 velocity = Vector3.zero;
	void Start () {
		Go ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void Go(){
		// Runs once from Start, so the object moves only a single damped step from from toward to.
		transform.position = Vector3.SmoothDamp (from, to, ref velocity, 0.3f);
	}
}
