using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Only anim2 starts in the talk pose, but all three animators get the run trigger. Only two agents
/// are held.
/// </summary>
public class bullet_trigger_level_22 : MonoBehaviour
{
    public Animator anim1;
    public Animator anim2;
    public Animator anim3;
    public EvacuationAI1 jsScript1;
    public EvacuationAI1 jsScript2;
    
    // Start is called before the first frame update
    void Start()
    {
        
        anim2.SetBool("talk", true);
        // Both agents stay halted until a "Bullet"-tagged collider enters.
        jsScript1.agent.Stop();
        jsScript2.agent.Stop();
 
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
            jsScript1.agent.Resume();
            jsScript2.agent.Resume();
            
            
            Debug.Log("trigger");
        }
    }
}
