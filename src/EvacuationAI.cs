using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// A bystander that runs, with its NavMeshAgent, wherever a level script sends it; the level scripts
/// stop and resume the agent, and switching this off makes it stand.
/// </summary>
public class EvacuationAI : MonoBehaviour
{
    public NavMeshAgent agent;

    void Awake()
    {
        if (agent == null) agent = GetComponent<NavMeshAgent>();
    }

    void OnEnable()
    {
        agent.Resume();
    }

    void OnDisable()
    {
        agent.Stop();
    }
}
