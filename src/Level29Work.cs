/*
 * Scripts a squad attack on the player with enemies in pairs. When Blue or Black is destroyed, the
 * other starts firing two seconds later, and BlackBald and White work the same way. Each shooter
 * then takes 5 from PlayerHealth every second and flashes its muzzle tween while it lives and
 * Gun.ShotResult is not 4. Update calls GameStat.FailFun3 once when health reaches zero, and
 * enables PathForBoss when EnemyCounter reports one enemy left. HideBoss also starts the boss
 * walking along that path after seven seconds.
 */
using UnityEngine;

public class Level29Work : MonoBehaviour
{
    public GameObject Boss;
    public GameObject Blue;
    public GameObject Black;
    public GameObject White;
    public GameObject BlackBald;
    public GameObject PathForBoss;
    public bool flag1;
    public bool flag2;
    public Transform PlayerCube;

    public GameObject BlackMuzzle;
    public GameObject BlueMuzzle;
    public GameObject BlackBaldMuzzle;
    public GameObject WhiteMuzzle;

    public GameObject PathForBlue;
    public GameObject BlueGun1;
    public GameObject BlueGun2;
    public GameObject WhiteGun1;
    public GameObject WhiteGun2;

    public float PlayerHealth = 100f;

    public bool AllDeadFlag = true;
    public bool PlayerDeadFlag = true;




    void Start()
    {
        Invoke("HideBoss",7f);
        // flag1 and flag2 stay false for the first second, so the pair checks wait until then.
        Invoke("SetFlag",1f);
    }


    void Update()
    {
      if(PlayerHealth <= 0 && PlayerDeadFlag) {


       GameObject.Find("Weltarex Script").GetComponent<GameStat>().FailFun3();
        PlayerDeadFlag = false;

      }



      // flag1 lets only the first loss in the Blue/Black pair schedule a shooter. If both are gone
      // on the same frame, only StartFiringBlack is scheduled, and it does nothing because Black
      // is gone.
      if(flag1 && !Blue) {
          flag1 = false;
          Invoke("StartFiringBlack",2f);
      }

      if(flag1 && !Black) {
          flag1 = false;
          Invoke("StartFiringBlue",2f);
      }

      // flag2 applies the same rule to the BlackBald/White pair.
      if(flag2 && !BlackBald) {
          flag2 = false;
          Invoke("StartFiringWhite",2f);
      }

      if(flag2 && !White) {
          flag2 = false;
          Invoke("StartFiringBlackBald",2f);
      }



      // AllDeadFlag limits this to a single activation of PathForBoss.
      if(AllDeadFlag && EnemyCounter.instance.TotalEnemies == 1) {

        PathForBoss.SetActive(true);

        AllDeadFlag = false;
      }





    }



    void HideBoss() {

        PathForBoss.SetActive(true);
        Boss.GetComponent<Animator>().SetBool("Walk",true);

    }

    void SetFlag() {

      flag1 = true;
      flag2 = true;

    }

    void StartFiringBlack() {

      if(Black) {
        Black.transform.LookAt(PlayerCube.position);
        Black.GetComponent<Animator>().SetBool("Firing Rifle",true);

        Invoke("DecreaseHealthByBlack",.5f);
      }

    }

    void StartFiringBlue() {

      if(Blue) {

        // Blue's path is turned off before it aims, and its visible gun model is swapped from
        // BlueGun1 to BlueGun2.
        PathForBlue.SetActive(false);


        Blue.transform.LookAt(PlayerCube.position);
        Blue.GetComponent<Animator>().SetBool("Firing Rifle",true);

        Invoke("DecreaseHealthByBlue",.5f);


        BlueGun1.SetActive(false);
        BlueGun2.SetActive(true);
      }

    }

    void StartFiringBlackBald() {

      if(BlackBald) {
        BlackBald.transform.LookAt(PlayerCube.position);
        BlackBald.GetComponent<Animator>().SetBool("Firing Rifle",true);

        Invoke("DecreaseHealthByBlackBald",.5f);
      }

    }

    void StartFiringWhite() {

      if(White) {
        White.transform.LookAt(PlayerCube.position);
        White.GetComponent<Animator>().SetBool("Firing Rifle",true);

        Invoke("DecreaseHealthByWhite",.5f);

        WhiteGun1.SetActive(false);
        WhiteGun2.SetActive(true);
      }

    }

    void DecreaseHealthByBlack() {

      // The first hit comes 0.5 s after firing starts, then one every second. The loop keeps
      // rescheduling after Black dies, but the Black check stops the damage and the muzzle flash.
      if(Gun.ShotResult != 4 && PlayerHealth >= 0 && Black) {
        PlayerHealth -= 5f;
        BlackMuzzle.GetComponent<TweenScale>().enabled = true;
      }

      Invoke("DecreaseHealthByBlack",1f);

    }
    void DecreaseHealthByBlue() {

      if(Gun.ShotResult != 4 && PlayerHealth >= 0 && Blue) {
        PlayerHealth -= 5f;
        BlueMuzzle.GetComponent<TweenScale>().enabled = true;
      }

      Invoke("DecreaseHealthByBlue",1f);

    }
    void DecreaseHealthByBlackBald() {

      if(Gun.ShotResult != 4 && PlayerHealth >= 0 && BlackBald) {
        PlayerHealth -= 5f;
        BlackBaldMuzzle.GetComponent<TweenScale>().enabled = true;
      }

      Invoke("DecreaseHealthByBlackBald",1f);

    }
    void DecreaseHealthByWhite() {

      if(Gun.ShotResult != 4 && PlayerHealth >= 0 && White) {
        PlayerHealth -= 5f;
        WhiteMuzzle.GetComponent<TweenScale>().enabled = true;
      }

      Invoke("DecreaseHealthByWhite",1f);

    }



}
