/*
 * Runs a timed opening for two evacuees and then hands control to the player, or starts both
 * running early if a bullet crosses this trigger. Start hides the player and disables both agents
 * and AI scripts. The wait coroutine releases anim2 after five seconds, and wait_1 shows the
 * player and turns off cam three seconds after that.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bullet_trigger_level3 : MonoBehaviour
{
    public GameObject anim1;
    public GameObject anim2;
    public EvacuationAI jsScript1;
    public EvacuationAI1 jsScript2;
    public GameObject canvas_1;
    public GameObject player;
    public GameObject cam;

    // Start is called before the first frame update
    void Start()
    {
        player.SetActive(false);
        anim2.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
        anim1.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
        anim2.GetComponent<EvacuationAI1>().enabled = false;
        anim1.GetComponent<EvacuationAI>().enabled = false;
        StartCoroutine("wait");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(5f);
        anim2.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
        anim2.GetComponent<EvacuationAI1>().enabled = true;
        anim2.GetComponent<Animator>().SetTrigger("turn_run_0");
        // anim1's agent is still disabled here, so only its speed changes; the bullet trigger
        // later enables it and sets the speed to 3.
        anim1.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 4f;
        jsScript2.agent.Resume();
        StartCoroutine("wait_1");
    }

    IEnumerator wait_1()
    {
        print("...");
        yield return new WaitForSeconds(3f);
        print("l...l");
        // Eight seconds after Start the player appears and the scene camera is switched off.
        player.SetActive(true);
        cam.SetActive(false);
    }

    void OnTriggerEnter(Collider col)
    {
        // Manually check the collision tag
        if (col.gameObject.tag == "Bullet")
        {
            // A bullet enables both agents and scripts whether or not the timed release has
            // already run, and both then run at speed 3.
            anim2.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
            anim1.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
            anim2.GetComponent<EvacuationAI1>().enabled = true;
            anim1.GetComponent<EvacuationAI>().enabled = true;
            anim1.GetComponent<Animator>().SetTrigger("turn_run_0");
            anim2.GetComponent<Animator>().SetTrigger("turn_run_0");
            anim1.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 3f;
            anim2.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 3f;
            jsScript1.agent.Resume();
            jsScript2.agent.Resume();
            Debug.Log("trigger");
        }
    }
}
