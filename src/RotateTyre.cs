using UnityEngine;

/// <summary>Turns a wheel or a rotor.</summary>
public class RotateTyre : MonoBehaviour
{
    public float speed;
}
