using UnityEngine;

public class Level2FailDueToLostTarget : MonoBehaviour
{
}
