/*
 * Only on saved level number 11, after Level12Time seconds, a surviving target opens the door and
 * enters the car. Three seconds later the door is closed, and the level fails if the target still
 * exists.
 */
using UnityEngine;

public class Level12FailDueToLostTarget : MonoBehaviour {
	public GameObject Door,CarPath,Target;
	public float Level12Time;
	// Use this for initialization
	void Start () 
	{
		
		if(PlayerPrefs.GetInt("level_num")==11)
		{
			Invoke("MyFun12",Level12Time);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void MyFun12()
	{
		if(Target)
		{
			Door.GetComponent<TweenRotation>().enabled=true;
			Target.GetComponent<Animator>().SetBool("Entering Car",true);
			CarPath.SetActive(true);
			Invoke("Do12",3);
		}
		
	}
	void Do12()
	{
		Door.GetComponent<TweenRotation>().enabled=true;
		Door.GetComponent<TweenRotation>().PlayReverse();
		if(Target)
		{
			GameObject.Find("Weltarex Script").GetComponent<GameStat>().FailFun2();
		}
		
	}
}
