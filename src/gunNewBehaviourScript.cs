using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Spawns one projectile per cycle, about a second after the fire animation starts, for as long as
/// the object is enabled.
/// </summary>
public class gunNewBehaviourScript : MonoBehaviour {
    public GameObject bullet;
    public GameObject start_point;
    public Animator anim;
    public float bullet_force;
    private bool fire = true;

	// Use this for initialization
	void Start () {
        fire = true;
	}
	
	// Update is called once per frame
	void Update () {
		
        if (fire)
        {
            StartCoroutine("Wait");
            Debug.Log("fire");
            // Cleared so Update starts only one Wait at a time; Wait sets it back after the shot.
            fire = false;
        }
	}

    // Deactivating the object ends a running Wait, so the next shot is armed here.
    void OnDisable()
    {
        StopCoroutine("Wait");
        fire = true;
    }

    IEnumerator Wait()
    {
        Debug.Log("wait");
        anim.SetBool("Fire", true);
        yield return new WaitForSeconds(1.0f);
        GameObject tempbullet = Instantiate(bullet, start_point.transform.position, start_point.transform.rotation);
        Rigidbody temprigidbody = tempbullet.GetComponent<Rigidbody>();
        // The push follows this object's forward axis, not the spawn point's rotation.
        temprigidbody.AddForce(transform.forward * bullet_force);
        anim.SetBool("Fire", false);
        fire = true;
    }
}
