using UnityEngine;

/// <summary>Spins the gun shown in the menu about the vertical axis while enabled.</summary>
public class rotate_object : MonoBehaviour
{
    void Update()
    {
        transform.Rotate(0, 30f * Time.deltaTime, 0);
    }
}
