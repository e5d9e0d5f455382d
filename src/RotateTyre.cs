using UnityEngine;

/// <summary>Turns a wheel or a rotor about its own x axis, speed degrees a second, while enabled.</summary>
public class RotateTyre : MonoBehaviour
{
    public float speed;

    void Update()
    {
        transform.Rotate(speed * Time.deltaTime, 0, 0);
    }
}
