using UnityEngine;

public class level_4 : MonoBehaviour
{
    private void Awake()
    {
    }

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
        // Matches by tag string comparison; the branch currently does nothing on a match.
        if (col.gameObject.tag == "civil_enemy")
        {
           
        }

    }
}
