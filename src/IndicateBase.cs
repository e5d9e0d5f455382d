/*
 * Turns this object to face the object tagged Base every frame, and destroys this object once its
 * trigger stays in contact with a collider tagged Base.
 */
using UnityEngine;

public class IndicateBase : MonoBehaviour
{
    private bool lookAtBase;
    private GameObject LookAtMe;
	// Use this for initialization
	void Start ()
    {
        LookAtMe = GameObject.FindGameObjectWithTag("Base");
        lookAtBase = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (lookAtBase)
        {
            transform.LookAt(LookAtMe.transform);
        }
	}

    public void OnTriggerStay(Collider other)
    {
        if (other.CompareTag("Base"))
        {
            lookAtBase = false;
            Destroy(this.gameObject);
        }
    }
}
