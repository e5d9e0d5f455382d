using UnityEngine;

public class level_15 : MonoBehaviour
{
    
    public Animator animvictim, animvillian;

    // Start is called before the first frame update
    void Start()
    {
        // Sets both animator bools once at start; the controllers need matching "pray" and "aim"
        // parameters.
        animvictim.SetBool("pray", true);
        animvillian.SetBool("aim", true);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
