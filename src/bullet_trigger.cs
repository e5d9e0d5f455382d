/*
 * Holds three evacuees talking in place until a bullet passes through this trigger, then sets them
 * running. Start stops their agents and sets talk; a collider tagged Bullet fires turn_run_0 on
 * each animator and resumes each agent.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class bullet_trigger : MonoBehaviour
{
    public Animator anim1;
    public Animator anim2;
    public Animator anim3;
    public EvacuationAI jsScript1;
    public EvacuationAI jsScript2;
    public EvacuationAI1 jsScript3;
    // Start is called before the first frame update
    void Start()
    {
        
        anim1.SetBool("talk", true);
        anim2.SetBool("talk", true);
        anim3.SetBool("talk", true);
        jsScript1.agent.Stop();
        jsScript2.agent.Stop();
        jsScript3.agent.Stop();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter(Collider col)
    {
        // Manually check the collision tag
        if (col.gameObject.tag == "Bullet")
        {
            anim1.SetTrigger("turn_run_0");
            anim2.SetTrigger("turn_run_0");
            anim3.SetTrigger("turn_run_0");
            // Resume continues toward the destination each agent already had when it was stopped.
            jsScript1.agent.Resume();
            jsScript2.agent.Resume();
            jsScript3.agent.Resume();
            
            Debug.Log("trigger");
        }
    }
}
