using UnityEngine;

public class Level36Work : MonoBehaviour
{
}
