/*
 * Starts four characters reacting once the enemy count reaches three. Start arms a flag after 2
 * seconds, and Update then watches EnemyCounter.instance.TotalEnemies. On the first frame the
 * count is exactly 3, Update clears the flag and schedules DoAnimation for 1 second later.
 * DoAnimation sets the survivors to "Nervous" and schedules MakeRun for 2 seconds after that.
 * MakeRun starts the survivors walking and turns on their paths.
 */
using UnityEngine;

public class Level24Work : MonoBehaviour {

	public GameObject Cap,Green,Grey,Red;

	public GameObject PathForCap,PathForGreen,PathForGrey,PathForRed;

	/// <summary>
	/// Stays false until SetFlag runs 2 seconds after Start. Update clears it when the count check
	/// fires, so DoAnimation is scheduled only once.
	/// </summary>
	public bool flag;

	void Start () {
		Invoke("SetFlag",2);
	}

	void Update () {

		// The count must read exactly 3 on some frame after arming. If it goes from above 3 to
		// below 3 between frames, nothing is ever scheduled.
		if (flag && EnemyCounter.instance.TotalEnemies == 3)
		{
			flag = false;
			Invoke("DoAnimation",1);
		}

	}

	void SetFlag()
	{
		flag = true;
	}

    void MakeRun()
    {
        // A destroyed GameObject tests as false, so each block runs for one missing character. If
        // two are missing, two blocks run and set some of the same bools twice.
        if (!Cap)
        {
            if (Green)
            {
                // In every block Green and Cap get "Cover Walk", and Grey and Red get "Crouch
                // Walk".
                Green.gameObject.GetComponent<Animator>().SetBool("Cover Walk", true);
            }
            if (Grey)
            {

                Grey.gameObject.GetComponent<Animator>().SetBool("Crouch Walk", true);
            }
            if (Red)
            {

                Red.gameObject.GetComponent<Animator>().SetBool("Crouch Walk", true);
            }

            // The paths are turned on without checking whether their characters still exist.
            PathForGreen.SetActive(true);
            PathForGrey.SetActive(true);
            PathForRed.SetActive(true);
        }
        if (!Green)
        {
            if (Cap)
            {
                Cap.gameObject.GetComponent<Animator>().SetBool("Cover Walk", true);
            }
            if (Grey)
            {

                Grey.gameObject.GetComponent<Animator>().SetBool("Crouch Walk", true);
            }
            if (Red)
            {

                Red.gameObject.GetComponent<Animator>().SetBool("Crouch Walk", true);
            }
            PathForCap.SetActive(true);
            PathForGrey.SetActive(true);
            PathForRed.SetActive(true);
        }
        if (!Grey)
        {
            if (Green)
            {
                Green.gameObject.GetComponent<Animator>().SetBool("Cover Walk", true);
            }
            if (Cap)
            {
                Cap.gameObject.GetComponent<Animator>().SetBool("Cover Walk", true);
            }
            if (Red)
            {

                Red.gameObject.GetComponent<Animator>().SetBool("Crouch Walk", true);
            }
            PathForGreen.SetActive(true);
            PathForCap.SetActive(true);
            PathForRed.SetActive(true);
        }
        if (!Red)
        {
            if (Green)
            {
                Green.gameObject.GetComponent<Animator>().SetBool("Cover Walk", true);
            }
            if (Grey)
            {

                Grey.gameObject.GetComponent<Animator>().SetBool("Crouch Walk", true);
            }
            if (Cap)
            {
                Cap.gameObject.GetComponent<Animator>().SetBool("Cover Walk", true);
            }
            PathForGreen.SetActive(true);
            PathForGrey.SetActive(true);
            PathForCap.SetActive(true);
        }

      
       
    }

	void DoAnimation()
	{
        

        // Each missing character's block adds its own MakeRun Invoke. For example, with Green and
        // Red both gone, MakeRun runs twice, 2 seconds later. With none missing, no block runs and
        // MakeRun is never scheduled.
        if (!Green)
		{
			if (Cap)
			{
				Cap.gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);
			}
			if (Grey)
			{
				
				Grey.gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);
			}
			if (Red)
			{
				
				Red.gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);
			}
            Invoke("MakeRun", 2);

		}
		if (!Red)
		{
			if (Green)
			{
				Green.gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);
			}
			if (Cap)
			{
				Cap.gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);
			}
			if (Grey)
			{
				
				Grey.gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);
			}
            Invoke("MakeRun", 2);
		}
        if (!Cap)
        {
            if (Green)
            {
                Green.gameObject.GetComponent<Animator>().SetBool("Nervous", true);
            }
            if (Grey)
            {

                Grey.gameObject.GetComponent<Animator>().SetBool("Nervous", true);
            }
            if (Red)
            {

                Red.gameObject.GetComponent<Animator>().SetBool("Nervous", true);
            }
            Invoke("MakeRun", 2);
        }

        if (!Grey)
        {
            if (Green)
            {
                Green.gameObject.GetComponent<Animator>().SetBool("Nervous", true);
            }
            if (Cap)
            {
                Cap.gameObject.GetComponent<Animator>().SetBool("Nervous", true);
            }
            if (Red)
            {

                Red.gameObject.GetComponent<Animator>().SetBool("Nervous", true);
            }
            Invoke("MakeRun", 2);
        }
    }
	 
}
