using UnityEngine;

public class Level19Script : MonoBehaviour
{
    public GameObject Enemy,EnemyPath;

    public bool flag;

    // Start is called before the first frame update
    void Start()
    {
        flag = true;    
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider obj)
    {

        // Matches by exact object name, so renaming "Real Target" breaks this; flag limits the
        // reaction to the first entry.
        if (obj.gameObject.name == "Real Target" && flag)
        {
            EnemyPath.SetActive(false);
            Enemy.GetComponent<Animator>().SetBool("Nervous",true);

            flag = false;
        }

    }
}
