/*
 * Swaps the goal markers and sets three evacuees running when a bullet crosses this trigger. Start
 * shows goal_1_2 and hides goal_1_1; a collider tagged Bullet reverses that, triggers turn_run_0,
 * raises each agent's speed to 4 and resumes the agents.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class bullet_trigger_level2 : MonoBehaviour
{
    public GameObject anim1;
    public GameObject anim2;
    public GameObject anim3;
    public EvacuationAI jsScript1;
    public EvacuationAI jsScript2;
    public EvacuationAI1 jsScript3;
    public GameObject goal_1_1;
    public GameObject goal_1_2;

    // Start is called before the first frame update
    void Start()
    {
        goal_1_1.SetActive(false);
        goal_1_2.SetActive(true);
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
            goal_1_1.SetActive(true);
            goal_1_2.SetActive(false);
            anim1.GetComponent<Animator>().SetTrigger("turn_run_0");
            anim2.GetComponent<Animator>().SetTrigger("turn_run_0");
            anim3.GetComponent<Animator>().SetTrigger("turn_run_0");
            anim1.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 4f;
            anim2.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 4f;
            anim3.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 4f;
            // Only the second script's agent is redirected, to goal_1_1; the other two resume
            // toward their existing destinations.
            jsScript2.agent.SetDestination(goal_1_1.transform.position);
            jsScript1.agent.Resume();
            jsScript2.agent.Resume();
            jsScript3.agent.Resume();
            Debug.Log("trigger");
        }
    }
}
