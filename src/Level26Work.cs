/*
 * Scripts a scene with two targets in two separate tracks. RealTarget2 walks after
 * StartTimeToWalk, and the one-time DoNextWork step in Update opens RealTarget1's colliders,
 * retags RealTarget2 and queues both to walk on. Separately, after a two-second delay Update
 * watches EnemyCounter for one enemy left. When that happens, the surviving target turns nervous
 * and is queued to run.
 */
using UnityEngine;

public class Level26Work : MonoBehaviour
{
    public GameObject RealTarget1;
    public GameObject RealTarget2;
    public GameObject PathForRealTarget1;
    public GameObject PathForRealTarget2;

    public float StartTimeToWalk;

    public bool FlagForAfterStopWork;
    public bool flag;
    void Start()
    {
        // Set here so the DoNextWork check is armed at start whatever the Inspector holds.
        FlagForAfterStopWork = true;
        Invoke("StartWalking", StartTimeToWalk);
        // Until SetFlag runs, Update skips the enemy-count check.
        Invoke("SetFlag",2f);
    }


    void Update()
    {

      // Runs once, on the first frame Gun.ShotResult is 0 and the StopManForLevel26 flag on
      // RealTarget2 is false; RealTarget2 must still exist.
      if(Gun.ShotResult == 0 && RealTarget2.GetComponent<StopManForLevel26>().flag == false && FlagForAfterStopWork == true) {
          FlagForAfterStopWork = false;
            DoNextWork();
      }

        if(flag) {

			// The count must equal exactly 1 on some frame, and clearing flag schedules
			// DoAnimation only once.
			if( EnemyCounter.instance.TotalEnemies == 1) {
				flag=false;
				Invoke("DoAnimation",1f);
			}



		}

    }


    void SetFlag() {

      flag = true;

    }



    void StartWalking() {

      PathForRealTarget2.SetActive(true);
    }


    void DoNextWork() {

      RealTarget1.GetComponent<CapsuleCollider>().enabled = true;
      RealTarget1.GetComponent<BoxCollider>().enabled = true;
      RealTarget2.tag = "Criminal";

      // Walking resumes 7 s later, and only if Gun.ShotResult is still 0 then.
      Invoke("StartWalkingAfterConversation", 7f);

    }


    void StartWalkingAfterConversation() {

      if(Gun.ShotResult == 0) {
          RealTarget1.GetComponent<Animator>().SetBool("Walk", true);
          RealTarget2.GetComponent<Animator>().SetBool("Talking", false);
          RealTarget2.GetComponent<Animator>().SetBool("Walk", true);
          PathForRealTarget1.SetActive(true);
          PathForRealTarget2.SetActive(true);
      }

    }




    void DoAnimation() {

      // Only a lone survivor reacts; with both targets alive, neither branch runs and MakeRun is
      // never scheduled.
      if(!RealTarget1) {

        RealTarget2.gameObject.GetComponent<Animator>().SetBool("Nervous",true);

        Invoke("MakeRun",2f);

      }


      // Each branch schedules its own MakeRun, and MakeRun re-checks which target is gone.
      if(!RealTarget2) {


				RealTarget1.gameObject.GetComponent<Animator>().SetBool("Nervous",true);

        Invoke("MakeRun",2f);
      }


    }

    /// <summary>
    /// Rechecked at run time, so Gun.ShotResult reaching 4 during the delay cancels the run.
    /// </summary>
    void MakeRun() {

      if(!RealTarget1 && Gun.ShotResult != 4) {

        RealTarget2.gameObject.GetComponent<Animator>().SetBool("Run",true);
        PathForRealTarget2.SetActive(true);

      }

      if(!RealTarget2 && Gun.ShotResult != 4) {

        RealTarget1.gameObject.GetComponent<Animator>().SetBool("Run",true);
        PathForRealTarget1.SetActive(true);

      }

    }


}
