using UnityEngine;
using UnityEngine.AI;

public class EvacuationAI1 : MonoBehaviour
{
    public NavMeshAgent agent;
}
