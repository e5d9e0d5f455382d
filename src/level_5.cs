/*
 * Scripts a meeting between two walking civilians. When one enters the trigger, both agents stop,
 * turn to face each other and play a handshake. After 12 seconds they walk on, and the briefcase
 * and goal markers swap.
 */
using UnityEngine;
using System.Collections;

public class level_5 : MonoBehaviour
{
	public EvacuationAI jsScript1;
	public EvacuationAI jsScript2;
	public Animator[] animate;
	public GameObject[] civilians;
	public GameObject[] goal;
	public GameObject[] brief_case;
	void Awake ()
	{
	}
	// Use this for initialization
	void Start ()
	{
		// Resets level_5_failed's static flags each time the level starts.
		level_5_failed.check1 = true;
		level_5_failed.check = false;
		   animate[0].SetBool("walk", true); 
		animate[1].SetBool("walk", true); 
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	void OnTriggerEnter(Collider col)
	{
		
		Debug.Log("trigger");
		
		if(col.gameObject.CompareTag("Civilian"))
		{
			Debug.Log("trigger_1");
			
			jsScript1.agent.Stop();
			jsScript2.agent.Stop();
			
			// Yaws of 90 and -90 degrees turn the two civilians toward each other.
			civilians[0].transform.eulerAngles = new Vector3(0,90,0);
			civilians[1].transform.eulerAngles = new Vector3(0,-90,0);
		 	animate[0].SetBool("waitshift", true); 
			animate[1].SetBool("waitshift", true); 
			animate[0].SetBool("hand_shake", true);
			animate[1].SetBool("hand_shake", true); 
            
			StartCoroutine("Wait");
			
		}
	}
	
	IEnumerator Wait()
	{
		
		Debug.Log("wait");
		
		yield return new WaitForSeconds(12);
		
		jsScript1.agent.Resume();
		jsScript1.agent.SetDestination(goal[1].transform.position);
		// This agent keeps its earlier destination; only the first agent is sent to goal[1].
		jsScript2.agent.Resume();
 
		animate[0].SetBool("waitshift", false); 
		animate[1].SetBool("waitshift", false); 
		
		animate[0].SetBool("hand_shake", false); 
		animate[0].SetBool("shaking_hands_done", true); 
		animate[1].SetBool("hand_shake", false); 
		animate[1].SetBool("shaking_hands_done", true); 
		    		brief_case[0].SetActive(false);
			brief_case[1].SetActive(true);
goal[1].SetActive(true);
		    		goal[0].SetActive(false);
	}
}
