using UnityEngine;

public class OnBlood : MonoBehaviour {

	public float Time;

	public GameObject blood;

	// Use this for initialization
	void Start () {

		// Blood appears Time seconds after Start; zero shows it on the next frame.
		Invoke ("MyFun",Time);

	}
	
	// Update is called once per frame
	void Update () {

		
	}

	void MyFun(){
		blood.SetActive (true);
	}
}
