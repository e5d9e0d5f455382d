/*
 * Starts the smoke, hides the red image, stops the four tyres turning and hides the path. A timed
 * chain then opens the door at 1.5 seconds, swaps Target1 for Target1_2 and shows Target2 at 4.5
 * seconds, and swaps Target2 for Target2_2 at 7.5 seconds.
 */
using UnityEngine;

public class Level17 : MonoBehaviour {
	public GameObject Smoke;
	public GameObject Tyre;
	public GameObject Target1,Target2,Target1_2,Target2_2;
	public GameObject Door,Path;
	public GameObject RedImage;
	// Use this for initialization
	void Start () 
	{
		Smoke.SetActive(true);
		RedImage.SetActive(false);
		// Tyre needs at least four children, each with a RotateTyre component.
		Tyre.transform.GetChild(0).gameObject.GetComponent<RotateTyre>().enabled=false;
		Tyre.transform.GetChild(1).gameObject.GetComponent<RotateTyre>().enabled=false;
		Tyre.transform.GetChild(2).gameObject.GetComponent<RotateTyre>().enabled=false;
		Tyre.transform.GetChild(3).gameObject.GetComponent<RotateTyre>().enabled=false;
		Path.SetActive(false);
		Invoke("DoorOpen",1.5f);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void DoorOpen()
	{
		Door.GetComponent<TweenRotation>().enabled=true;
		Target1.SetActive(true);
		Invoke("MyFun",3f);
	}
	void MyFun()
	{
		Target1.SetActive(false);
		Target1_2.SetActive(true);
		Target2.SetActive(true);
		Invoke("MyFun1",3f);
	}
	void MyFun1()
	{
		Target2.SetActive(false);
		Target2_2.SetActive(true);
	}
}
