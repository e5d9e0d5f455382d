using UnityEngine;

public class Level37Work : MonoBehaviour
{
}
