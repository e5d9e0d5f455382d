/*
 * Writes "complete" or "failed" to the level_failed_complete PlayerPrefs key, based on which of
 * two civilians is destroyed first. At first check1 is set, so losing either one counts as
 * failure. Ten seconds after a Civilian-tagged collider enters this trigger, Wait sets check, and
 * after that losing civil1 means completion.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class level_5_failed : MonoBehaviour
{
    public GameObject civil1;
    public GameObject civil2;

    /// <summary>
    /// Static, so these phase flags are shared by every instance of this component.
    /// </summary>
    public static bool check;
    public static bool check1 = true ;   
    /// <summary>
    /// Once set, later destructions are ignored and the first result stands.
    /// </summary>
    bool decided;

    // Start is called before the first frame update
    void Start()
    {
        decided = false;
       
    }

    // Update is called once per frame
    void Update()
    {
        if (check)
        {
            if (civil1 == null && decided == false)
            {
                check = false;
                check1 = false;
                decided = true;
                PlayerPrefs.SetString("level_failed_complete", "complete");
                Destroy(civil1);
                

            }
           
            // If civil2 is gone first, only check1 is cleared. check stays true, but decided
            // blocks any further result.
            if (civil2 == null && decided == false)
            {
                check1 = false;
                decided = true;
                PlayerPrefs.SetString("level_failed_complete", "failed");
                Destroy(civil2);

            }

        }
        else if(check1)
        {
            // In this phase civil2 is tested first, though either loss gives the same result.
            if (civil2 == null && decided == false)
            {
                check1 = false;
                decided = true;
                PlayerPrefs.SetString("level_failed_complete", "failed");
                Destroy(civil2);

            }

            if (civil1 == null && decided == false)
            {
                check1 = false;
                decided = true;
                PlayerPrefs.SetString("level_failed_complete", "failed");
                Destroy(civil1);

            }
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.CompareTag("Civilian"))
        {
            StartCoroutine("Wait");
        }
    }

    IEnumerator Wait()
    {
        Debug.Log("wait");
        yield return new WaitForSeconds(10f);
        check = true;
        check1 = false;
        Debug.Log(check);
    }
}
