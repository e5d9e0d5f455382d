using UnityEngine;

/// <summary>The menu camera that follows the gun shown, or the part chosen, at an offset.</summary>
public class MyCameraFollow : MonoBehaviour
{
    public Transform target;
    public Vector3 offset;

    void LateUpdate()
    {
        if (target == null) return;
        transform.position = target.position + offset;
        transform.LookAt(target);
    }
}
