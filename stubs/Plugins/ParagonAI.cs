// Stand-in for the ParagonAI plug-in's enemy bullet: a bullet that hits the object tagged "Player"
// sets the static kill flag and counts the hit.
using UnityEngine;

namespace ParagonAI
{
    public class BulletScript : MonoBehaviour
    {
        public static bool kill;
        public static int count;

        void OnTriggerEnter(Collider other) => Hit(other.gameObject);
        void OnCollisionEnter(Collision collision) => Hit(collision.gameObject);
        void Hit(GameObject target)
        {
            if (!target.CompareTag("Player")) return;
            kill = true;
            count++;
            Destroy(gameObject);
        }
    }
}
