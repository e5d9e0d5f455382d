using UnityEngine;

public class level_21_fail : MonoBehaviour
{
    public GameObject looch, civil_man;

    private bool decided;
    bool check = true;

    // Start is called before the first frame update
    void Start()
    {

        check = true;
        decided = false;
    }

    // Update is called once per frame
    void Update()
    {

        if (check)
        {
            // Whichever target is destroyed first decides the saved result, because decided blocks
            // the second branch.
            if (looch == null && decided == false)
            {
                decided = true;
                Debug.Log("red");
                check = false;

                PlayerPrefs.SetString("level_failed_complete", "complete");
            }
            if (civil_man == null && decided == false)
            {
                decided = true;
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
        if (col.gameObject.tag == "civil_enemy" && decided == false)
        {
            decided = true;
            Debug.Log("civil_enemy");

            PlayerPrefs.SetString("level_failed_complete", "failed");
        }
    }
}
