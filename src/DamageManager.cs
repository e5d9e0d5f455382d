using UnityEngine;

/// <summary>The health of a character or object that bullets hit.</summary>
public class DamageManager : MonoBehaviour
{
    public int hp = 100;
    /// <summary>The body left behind, made when the character dies.</summary>
    public GameObject DeadBody;
    bool dead;

    /// <summary>suffix 0 is a body hit, 2 a head hit.</summary>
    public void ApplyDamage(int damage, Vector3 force, float distance, int suffix)
    {
        hp -= damage;
    }

    void Update()
    {
        // hp is also lowered directly by the bullet and the level scripts.
        if (hp <= 0) Dead(0);
    }

    public void Dead(int suffix)
    {
        if (dead) return;
        dead = true;
        if (CompareTag("Criminal"))
        {
            if (Hit_Head.head_shot) Gun.HeadshotCounter++;
            EnemyCounter.instance.TotalEnemies -= 1;
            if (EnemyCounter.instance.TotalEnemies == 0) Gun.ShotResult = 4;
        }
        if (CompareTag("floor")) return;
        if (DeadBody != null) Instantiate(DeadBody, transform.position, transform.rotation);
        Destroy(gameObject);
    }
}
