/*
 * Waits two seconds, then checks every frame until EnemyCounter reports one enemy left. One second
 * later it sets Nervous on BodyGuard and ManWithJacket, whichever still exist. It also enables
 * every child of "Paths Run" and sets Run on children 1 to 3 of "Characters". Clearing flag makes
 * the trigger fire once.
 */
using UnityEngine;

public class Level25Work : MonoBehaviour
{
    public GameObject BodyGuard;
    public GameObject ManWithJacket;
    public bool flag;

    void Start()
    {
        Invoke("SetFlag",2f);
    }


    void Update()
    {
        if(flag) {

			if( EnemyCounter.instance.TotalEnemies == 1) {
				flag=false;
				Invoke("DoAnimation",1f);
			}



		}
    }

    void SetFlag() {

      flag = true;

    }

    void DoAnimation() {
      if(BodyGuard) {
        BodyGuard.GetComponent<Animator>().SetBool("Nervous",true);
      GameObject Paths = GameObject.Find("Paths Run");

				for(int i=0 ; i <= Paths.transform.childCount-1 ; i++){
					Paths.transform.GetChild(i).gameObject.SetActive(true);
				}
      GameObject Characters = GameObject.Find("Characters");
				for(int i=1 ; i <= 3 ; i++){
					Characters.transform.GetChild(i).gameObject.GetComponent<Animator>().SetBool("Run",true);
				}
      }

      // If both objects still exist, the paths and Run flags are set twice, with no further
      // effect.
      if(ManWithJacket) {
        ManWithJacket.GetComponent<Animator>().SetBool("Nervous",true);
      GameObject Paths = GameObject.Find("Paths Run");

				for(int i=0 ; i <= Paths.transform.childCount-1 ; i++){
					Paths.transform.GetChild(i).gameObject.SetActive(true);
				}
      GameObject Characters = GameObject.Find("Characters");
				for(int i=1 ; i <= 3 ; i++){
					Characters.transform.GetChild(i).gameObject.GetComponent<Animator>().SetBool("Run",true);
				}
      }

    }

}
