using UnityEngine;

public class Level35Work : MonoBehaviour
{
}
