using UnityEngine;

public class Level17Fail : MonoBehaviour {
	public bool flag;
	// Use this for initialization
	void Start () 
	{
		flag=true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider obj)
	{
		// The flag lets the failure fire only once, even if the tyre enters the trigger again.
		if(flag && (obj.gameObject.name=="RTyre1"))
		{
			flag=false;
			GameObject.Find("Weltarex Script").GetComponent<GameStat>().FailFun2();
		}
	}
}
