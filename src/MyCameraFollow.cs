using UnityEngine;

/// <summary>The menu camera that follows the gun shown.</summary>
public class MyCameraFollow : MonoBehaviour
{
    public Transform target;
    public Vector3 offset;
}
