using UnityEngine;

public class MoveBullet : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        // Lifetime limit so missed shots do not fly forever.
        Destroy(gameObject, 2.5f);
    }

    // Update is called once per frame
    void Update()
    {
        // Moves 15 units per second along its own forward axis, frame-rate independent.
        transform.Translate(Vector3.forward * Time.deltaTime * 15);
    }

    void OnTriggerEnter(Collider other)
    {

        if (other.name.Equals("Trigger"))
        {
            // Disables the collider so no further trigger hits fire before destruction at frame
            // end.
            GetComponent<BoxCollider>().enabled = false;
            Destroy(gameObject);
        }
    }

}
