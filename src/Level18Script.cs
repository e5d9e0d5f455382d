using UnityEngine;

public class Level18Script : MonoBehaviour {
	public GameObject RealTarget,BriefCaseMan;
	/// <summary>
	/// This field hides UnityEngine.Time inside this class.
	/// </summary>
	public float Time;
	// Use this for initialization
	void Start () 
	{
		Invoke("DoAI",Time);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void DoAI()
	{
		// The shooting sequence runs only if RealTarget still exists, LevelAIScript is disabled
		// and Gun.ShotResult is 0.
		if(RealTarget&&!GameObject.Find("Levels").GetComponent<LevelAIScript>().enabled && (Gun.ShotResult==0))
		{
			
			RealTarget.transform.LookAt(BriefCaseMan.transform.position);	
			RealTarget.GetComponent<Animator>().SetBool("Shoot",true);
			BriefCaseMan.GetComponent<Animator>().SetBool("Death",true);
			
			GameObject Paths=GameObject.Find("Paths Run");
			// The loop starts at 1, so the first child path is never activated here.
			for(int i=1;i<=Paths.transform.childCount-1;i++)
			{
				Paths.transform.GetChild(i).gameObject.SetActive(true);
			}
			GameObject Characters=GameObject.Find("Characters");
			// Children 0 and 1 are skipped, and every later child needs an Animator.
			for(int i=2;i<=Characters.transform.childCount-1;i++)
			{
				Characters.transform.GetChild(i).gameObject.GetComponent<Animator>().enabled=true;
				Characters.transform.GetChild(i).gameObject.GetComponent<Animator>().SetBool("Run",true);
			}
			Invoke("DoFail",2);
			
		}
	}
	void DoFail()
	{
		// Gun.ShotResult is checked again after two seconds, so a change in the meantime prevents the
		// failure.
		if(Gun.ShotResult==0)
		{
			GameObject.Find("Weltarex Script").GetComponent<GameStat>().FailFun2();
		}
	}
}
