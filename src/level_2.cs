/*
 * When a civilian enters this trigger, the active waypoint moves from p1 to p2 and up to three
 * evacuation agents are sent there.
 */
using UnityEngine;

public class level_2 : MonoBehaviour
{
	public EvacuationAI jsScript1;
	public EvacuationAI jsScript2;
	public EvacuationAI jsScript3;
	
	public GameObject p1;
	public GameObject p2;
	// Use this for initialization
	void Start ()
	{
		p2.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.CompareTag("Civilian"))
		{
			Debug.Log("ontriggr");

			p1.SetActive(false);
			p2.SetActive(true);
			// Unassigned agents are skipped, so fewer than three can be set.
			if (jsScript1!=null)
			{
				jsScript1.agent.SetDestination(p2.transform.position);
			}
			if (jsScript2!=null)
			{
				jsScript2.agent.SetDestination(p2.transform.position);
			}
			if (jsScript3!=null)
			{
				jsScript3.agent.SetDestination(p2.transform.position);
			}
		}
	}
}
