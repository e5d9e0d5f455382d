using UnityEngine;

public class level_3 : MonoBehaviour
{
    /// <summary>
    /// References are only held here; nothing in this script uses them.
    /// </summary>
    public GameObject cam,victim, perpetrator;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }
}
