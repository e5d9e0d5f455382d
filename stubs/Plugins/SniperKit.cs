// Stand-in for the sniper kit's bullet and hit receiver (AS_Bullet, AS_BulletHiter): the bullet
// carries where it was shot from, its damage and its force, and on its first frame delivers OnHit to
// the hit receiver its ray meets; a hit receiver knows its character's root object and plays the hit
// sound where the bullet struck.
using UnityEngine;

public class AS_Bullet : MonoBehaviour
{
    public Vector3 pointShoot;
    public int Damage = 20;
    public float HitForce = 100f;

    void Start()
    {
        pointShoot = transform.position;
        RaycastHit hit;
        if (Physics.Raycast(transform.position, transform.forward, out hit, float.MaxValue, ~0, QueryTriggerInteraction.Ignore))
            hit.collider.GetComponent<AS_BulletHiter>()?.OnHit(hit, this);
        Destroy(gameObject);
    }
}

public class AS_BulletHiter : MonoBehaviour
{
    public GameObject RootObject;
    public AudioClip[] Sounds = { };

    void Awake()
    {
        // The character this collider belongs to: the nearest object above it with a DamageManager.
        var owner = GetComponentInParent<DamageManager>();
        if (RootObject == null) RootObject = owner != null ? owner.gameObject : transform.root.gameObject;
    }

    public virtual void OnHit(RaycastHit hit, AS_Bullet bullet) { }

    public void AddAudio(Vector3 point)
    {
        if (Sounds.Length > 0) AudioSource.PlayClipAtPoint(Sounds[Random.Range(0, Sounds.Length)], point);
    }
}
