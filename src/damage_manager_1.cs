using UnityEngine;

public class damage_manager_1 : MonoBehaviour
{
    public void ApplyDamage(int damage, Vector3 force, float distance, int suffix)
    {
    }
}
