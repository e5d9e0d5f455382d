using UnityEngine;
using UnityEngine.AI;

/// <summary>A bystander that runs where its agent is sent.</summary>
public class EvacuationAI : MonoBehaviour
{
    public NavMeshAgent agent;
}
