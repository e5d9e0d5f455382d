using UnityEngine;
using System.Collections;

public class sample : MonoBehaviour {


		GameObject advpla;
		GameObject ta;
	void Start () {
       
         StartCoroutine(GreenYellowRed());
	}


   


    /// <summary>
    /// Polls once per frame until an object named "Trigger" exists, then tags it "Player" and
    /// stops.
    /// </summary>
    IEnumerator GreenYellowRed()
{
    bool a = true;
    while (a)
    {
        if (GameObject.Find("Trigger"))
        {
        Debug.Log("finded");
          ta  = GameObject.Find("Trigger");
            ta.tag = "Player";
            a = false;
          yield break;
            // no need to wait for next frame.
        }
        yield return null;
    }
}
}
