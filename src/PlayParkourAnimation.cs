/*
 * When a collider named "Run" enters this object's trigger, this turns on the Animator's "Run"
 * bool, turns the object to -90 degrees yaw and sets Speed 3 on two paths.
 */
using UnityEngine;

public class PlayParkourAnimation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.name == "Run")
        {
            GameObject otherpath = GameObject.Find("Paths Run");

            this.gameObject.GetComponent<Animator>().SetBool("Run", true);
            this.gameObject.transform.eulerAngles = new Vector3(0f, -90f, 0f);

            // Children 0 and 1 of "Paths Run" must each carry the linear cursor-change component.
            otherpath.transform.GetChild(0).gameObject.GetComponent<BansheeGz.BGSpline.Components.BGCcCursorChangeLinear>().Speed = 3;
            otherpath.transform.GetChild(1).gameObject.GetComponent<BansheeGz.BGSpline.Components.BGCcCursorChangeLinear>().Speed = 3;
        }
    }
}
