/*
 * Polls once per frame until an object named "Trigger" exists. It then tags that object "Player"
 * and the coroutine ends. Until such an object appears, polling goes on every frame.
 */
using UnityEngine;
using System.Collections;

public class sample : MonoBehaviour {


		GameObject trigger;
	void Start () {
       
         StartCoroutine(TagTriggerAsPlayer());
	}


   


    IEnumerator TagTriggerAsPlayer()
{
    bool searching = true;
    while (searching)
    {
        // The first Find only tests whether the object exists; the second fetches it.
        if (GameObject.Find("Trigger"))
        {
        Debug.Log("finded");
          trigger  = GameObject.Find("Trigger");
            trigger.tag = "Player";
            searching = false;
          yield break;
            // no need to wait for next frame.
        }
        // Waits one frame before searching again.
        yield return null;
    }
}
}
