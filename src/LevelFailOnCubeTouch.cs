using UnityEngine;

public class LevelFailOnCubeTouch : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider obj)
	{
		// The match is by object name, and the touch is ignored while Gun.ShotResult is 2.
		if((obj.gameObject.name=="Fail Cube")&& (Gun.ShotResult!=2))
		{
			GameObject.Find("Weltarex Script").GetComponent<GameStat>().FailFun2();
		}
	}
}
