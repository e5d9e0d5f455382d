using UnityEngine;

public class level_7 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter(Collider col)
    {
        // CompareTag requires "pos_1" to exist in the tag list, otherwise it raises an error.
        if (col.gameObject.CompareTag("pos_1"))
        {
        }
    }

}
