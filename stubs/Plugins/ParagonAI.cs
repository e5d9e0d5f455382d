// Stand-in for the ParagonAI plug-in's enemy bullet: it flies along its forward axis and, when its
// path reaches a collider of the object tagged "Player", sets the static kill flag, counts the hit
// and is gone.
using UnityEngine;

namespace ParagonAI
{
    public class BulletScript : MonoBehaviour
    {
        public static bool kill;
        public static int count;
        public float speed = 60f;

        void Update()
        {
            float step = speed * Time.deltaTime;
            RaycastHit hit;
            if (Physics.Raycast(transform.position, transform.forward, out hit, step) && hit.collider.CompareTag("Player"))
            {
                kill = true;
                count++;
                Destroy(gameObject);
            }
            transform.Translate(Vector3.forward * step);
        }
    }
}
