using UnityEngine;

/// <summary>Spins the gun shown in the menu.</summary>
public class rotate_object : MonoBehaviour
{
}
