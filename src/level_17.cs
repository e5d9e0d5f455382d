/*
 * Saves complete once civil_gangster is destroyed, or failed once civil_security is; the first one
 * seen wins.
 */
using UnityEngine;

public class level_17 : MonoBehaviour
{
    public GameObject civil_security, civil_gangster;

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

        // check and decided both stop further checks after the first result.
        if (check)
        {
            if (civil_gangster == null && decided == false)
            {
                check = false;

                decided = true;
                PlayerPrefs.SetString("level_failed_complete", "complete");
            }
            // If both are gone in the same frame, the first branch already set decided, so
            // complete wins.
            if (civil_security == null && decided == false)
            {
                check = false;

                decided = true;
                PlayerPrefs.SetString("level_failed_complete", "failed");
            }
        }
    }
}
