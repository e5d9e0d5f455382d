/*
 * Times a firefight. PoliceDie zeroes the policeman's hp after PoliceManDeadTime. The public
 * DoAnimation makes White and Black nervous, then two seconds later turns them toward PlayerCube
 * and has them fire. Firing starts a repeating half-second drain on PlayerHealth.
 */
using UnityEngine;

public class Level28Work : MonoBehaviour
{
    public GameObject White;
    public GameObject Black;
    public Transform PlayerCube;

    public GameObject Policeman;
    public float PoliceManDeadTime;

    public float PlayerHealth = 100f;
    public bool DeadFlag = true;

    void Start()
    {
        Invoke("PoliceDie",PoliceManDeadTime);
    }

    void Update()
    {

      // DeadFlag limits FailFun3 to one call, and the check is skipped while Gun.ShotResult is 4.
      if(DeadFlag && PlayerHealth <= 0 && Gun.ShotResult != 4) {

        GameObject.Find("Weltarex Script").GetComponent<GameStat>().FailFun3();
        DeadFlag = false;
      }

    }

    public void DoAnimation() {


      if(White) {


        White.GetComponent<Animator>().SetBool("Firing Rifle",false);
        White.GetComponent<Animator>().SetBool("Nervous",true);
      }

      if(Black) {

        Black.GetComponent<Animator>().SetBool("Firing Rifle",false);
        Black.GetComponent<Animator>().SetBool("Nervous",true);
      }








      // Both shooters use this single delay, so each DoAnimation call starts one DoWork.
      Invoke("DoWork",2f);
    }


    void DoWork() {


      if(White) {


        White.transform.LookAt(PlayerCube.position);
        White.GetComponent<Animator>().SetBool("Firing Rifle",true);
        White.GetComponent<Animator>().SetBool("Nervous",false);
      }

      if(Black) {

        Black.transform.LookAt(PlayerCube.position);
        Black.GetComponent<Animator>().SetBool("Firing Rifle",true);
        Black.GetComponent<Animator>().SetBool("Nervous",false);
      }


      Invoke("DecreaseHealth", .5f);

    }


    void DecreaseHealth() {

      // Each tick takes 5 while health is at least 0. From 100, health reaches 0 after 20 ticks
      // (10 s), and one more tick leaves -5.
      if(Gun.ShotResult != 4 && PlayerHealth >= 0) {
        PlayerHealth -= 5f;
      }


      // It reschedules itself regardless of the check, so the ticks never stop on their own.
      Invoke("DecreaseHealth", .5f);

    }

    void PoliceDie() {

      // The policeman is killed at the timed moment only if Gun.ShotResult is 0 and the player is
      // alive.
      if(Gun.ShotResult == 0 && PlayerHealth > 0) {


        Policeman.GetComponent<DamageManager>().hp = 0;



      }

    }

}
