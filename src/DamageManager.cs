using UnityEngine;

/// <summary>The health of a character or object that bullets hit.</summary>
public class DamageManager : MonoBehaviour
{
    public int hp = 100;

    /// <summary>suffix 0 is a body hit, 2 a head hit.</summary>
    public void ApplyDamage(int damage, Vector3 force, float distance, int suffix)
    {
    }

    public void Dead(int suffix)
    {
    }
}
