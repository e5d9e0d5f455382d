/*
 * Counts entries into triggers tagged bank. Each entry hides the carried sack and sets the
 * civilian's yaw to zero. The first three entries activate sacks in order, and the fourth swaps
 * the civilian for the car civilian and starts the car driving.
 */
using UnityEngine;

public class level_14 : MonoBehaviour {

    public Animator anim;
    public GameObject Civilian;
    public GameObject car_civilian;
    public GameObject Sack;

    public GameObject[] sacks;
    public GameObject car;

    public GameObject FL;
    public GameObject FR;
    public GameObject RL;
    public GameObject RR;

    public Rigidbody rb;

    public int count;
    private int count1;
    private bool check;
    public int force = 1110;

    // Use this for initialization
    void Start () {

        rb = car.GetComponent<Rigidbody>();
        count = 0;
        count1 = 0;
        anim.SetBool("box_jog", true);
        check = false;

	}
	
	// Update is called once per frame
	
	void Update()
    {
        if (check)
        {
            // Moves the car 10 units per second along its own forward axis, whatever the frame
            // rate.
            car.transform.Translate(Vector3.forward * Time.deltaTime * 10.0f);

            FL.transform.Rotate(Time.deltaTime * 1000.0f, 0, 0);
            FR.transform.Rotate(Time.deltaTime * 1000.0f, 0, 0);
            RL.transform.Rotate(Time.deltaTime * 1000.0f, 0, 0);
            RR.transform.Rotate(Time.deltaTime * 1000.0f, 0, 0);
        }
    }
	

	void OnTriggerEnter(Collider col)
	{		
		if(col.gameObject.tag == "bank")
		{
            Civilian.transform.eulerAngles = new Vector3(Civilian.transform.eulerAngles.x, 0, Civilian.transform.eulerAngles.z);
			Sack.SetActive (false);
            // Both counters start at 0 and rise together, so entries one to three activate
            // sacks[0] to sacks[2]; sacks needs at least three elements.
            if(count < 3)
            {
                sacks[count1].SetActive(true);
                
            }
            if (count == 3)
            {
                Civilian.SetActive(false);
                car_civilian.SetActive(true);
                check = true;
            }
			Debug.Log("civilian _trigge");
			count1++;
			count++;	
		}
		
	}
}
