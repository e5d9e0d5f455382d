using UnityEngine;

public class Level3Work : MonoBehaviour
{
}
