using UnityEngine;

public class level_21_fail : MonoBehaviour
{
    public GameObject looch, civil_man;

    private bool temp;
    bool check = true;

    // Start is called before the first frame update
    void Start()
    {

        check = true;
        temp = false;
    }

    // Update is called once per frame
    void Update()
    {

        if (check)
        {
            // Whichever target is destroyed first decides the saved result, because temp blocks
            // the second branch.
            if (looch == null && temp == false)
            {
                temp = true;
                Debug.Log("red");
                check = false;

                PlayerPrefs.SetString("level_failed_complete", "complete");
            }
            if (civil_man == null && temp == false)
            {
                temp = true;
                Debug.Log("blue");
                check = false;

                PlayerPrefs.SetString("level_failed_complete", "failed");
            }
        }
    }

    /// <summary>
    /// A "civil_enemy" entering the trigger fails the level unless a result is already saved; check
    /// stays true, so nothing later is written either.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "civil_enemy" && temp == false)
        {
            temp = true;
            Debug.Log("civil_enemy");

            PlayerPrefs.SetString("level_failed_complete", "failed");
        }
    }
}
