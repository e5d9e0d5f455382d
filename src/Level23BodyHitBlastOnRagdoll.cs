/*
 * Turns on the Blast object at scene start when Gun.HeadshotCounter is zero.
 */
using UnityEngine;

public class Level23BodyHitBlastOnRagdoll : MonoBehaviour
{
    public GameObject Blast;
    void Start()
    {
        if(Gun.HeadshotCounter == 0)
        {

            Blast.SetActive(true);

        }
    }


    void Update()
    {
        
    }
}
