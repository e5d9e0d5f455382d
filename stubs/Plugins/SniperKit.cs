// Stand-in for the sniper kit's bullet and hit receiver (AS_Bullet, AS_BulletHiter): the bullet
// carries where it was shot from, its damage and its force; a hit receiver knows its character's
// root object and plays the hit sound where the bullet struck.
using UnityEngine;

public class AS_Bullet : MonoBehaviour
{
    public Vector3 pointShoot;
    public int Damage = 20;
    public float HitForce = 100f;
}

public class AS_BulletHiter : MonoBehaviour
{
    public GameObject RootObject;
    public AudioClip[] Sounds = { };

    void Awake()
    {
        if (RootObject == null) RootObject = transform.root.gameObject;
    }

    public virtual void OnHit(RaycastHit hit, AS_Bullet bullet) { }

    public void AddAudio(Vector3 point)
    {
        if (Sounds.Length > 0) AudioSource.PlayClipAtPoint(Sounds[Random.Range(0, Sounds.Length)], point);
    }
}
