/*
 * When an object tagged bank enters, turns Civilian to a yaw of -180, shows Sack and hides the
 * next of the first three Sacks.
 */
using UnityEngine;

public class level_14_1 : MonoBehaviour
{
    public Animator anim;
    public  GameObject Civilian;
    public GameObject Sack;
    public GameObject[] Sacks;

    int count1;


    // Start is called before the first frame update
    void Start()
    {
        count1 = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {
       
        if (col.gameObject.tag == "bank")
        {
            Civilian.transform.eulerAngles = new Vector3(Civilian.transform.eulerAngles.x, -180f, Civilian.transform.eulerAngles.z);


            Sack.SetActive(true);

            // After three entries count1 stays at 3, so later entries only rotate Civilian and
            // show Sack.
            if (count1 < 3)
            {
                Sacks[count1].SetActive(false);
                count1++;
            }
        }
    }
}
