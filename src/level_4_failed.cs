using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Writes "complete" to level_failed_complete when civil_enemy is destroyed, or "failed" when any
/// civil is destroyed. The first result wins, and check stops later checks.
/// </summary>
public class level_4_failed : MonoBehaviour
{
    public GameObject[] civil;
    public GameObject civil_enemy;
    public GameObject goal_1;
    public GameObject gun;

    bool check;
    bool decided;
    // Start is called before the first frame update
    void Start()
    {
        gun.SetActive(false);
        check = true;
        decided = false;
        // Civilians start frozen. civil needs at least two entries for the idle animations below.
        for (int i = 0; i < civil.Length; i++)
        {
            civil[i].GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            civil[i].GetComponent<EvacuationAI1>().enabled = false;
        }

        civil[0].GetComponent<Animator>().SetBool("talk", true);
        civil[1].GetComponent<Animator>().SetBool("cell_talk", true);
    }

    // Update is called once per frame
    void Update()
    {
        if (check)
        {
            // Unity's == null is true once the object is destroyed.
            if (civil_enemy == null && decided == false)
            {
                check = false;
                decided = true;
                
                PlayerPrefs.SetString("level_failed_complete", "complete");
            }

            for (int i = 0; i < civil.Length; i++)
            {
                if (civil[i] == null && decided == false)
                {
                    check = false;
                    decided = true;

                    PlayerPrefs.SetString("level_failed_complete", "failed");
                }
            }
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "civil_enemy")
        {
            gun.SetActive(true);
            Debug.Log("tri_1");
            civil_enemy.GetComponent<Animator>().SetBool("draw_gun", true);
            civil_enemy.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            // The gun is drawn, civilians run to goal_1 after 3 s, and civil_enemy follows 5 s
            // later, 8 s after the trigger.
            StartCoroutine("wait");
        }
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(3f);
        for(int i = 0; i < civil.Length; i++)
        {
            // A civilian already shot stays where he fell.
            if (!civil[i]) continue;
            // Enabled before SetDestination, which needs an active agent.
            civil[i].GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
            civil[i].GetComponent<EvacuationAI1>().enabled = true;
            civil[i].GetComponent<Animator>().SetTrigger("turn_run_0");
            civil[i].GetComponent<EvacuationAI1>().agent.SetDestination(goal_1.transform.position);
        }

        StartCoroutine("wait_1");
    }

    IEnumerator wait_1()
    {
        yield return new WaitForSeconds(5f);
        // Shot in the meantime, he has nowhere to run.
        if (!civil_enemy) yield break;
        civil_enemy.GetComponent<Animator>().SetTrigger("turn_run_0");
        civil_enemy.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
        civil_enemy.GetComponent<EvacuationAI>().agent.SetDestination(goal_1.transform.position);
    }
}
