using UnityEngine;

/// <summary>The health of an object that hit_body_1 passes bullet hits to; it is destroyed at 0.</summary>
public class damage_manager_1 : MonoBehaviour
{
    public int hp = 100;

    public void ApplyDamage(int damage, Vector3 force, float distance, int suffix)
    {
        hp -= damage;
        if (hp <= 0) Destroy(gameObject);
    }
}
