/*
 * After a one-second delay, waits until EnemyCounter reports nine enemies. A second later it
 * releases runners in three waves spaced five seconds apart. Each wave enables a block of "Paths
 * Run" children and sets Run on three characters.
 */
using UnityEngine;

public class Level30Work : MonoBehaviour
{
    public GameObject WhiteAssasin1;
    public GameObject WhiteAssasin2;
    public GameObject BlackAssasin1;
    public GameObject BlackAssasin2;
    GameObject paths_run;
    GameObject characters;
    public bool flag;

    public GameObject WhiteAssasin3;
    public GameObject WhiteAssasin4;
    public GameObject WhiteAssasin5;
    public GameObject BlackAssasin3;
    public GameObject BlackAssasin4;
    public GameObject BlackAssasin5;

    void Start()
    {
        // Looked up once here, and "Paths Run" needs children 0 to 9 for the three waves.
        paths_run = GameObject.Find("Paths Run");
        Invoke("SetFlag",1f);
    }


    void Update()
    {

      if(flag) {

        // The count must equal exactly 9 on some frame, and clearing flag schedules StartRun only
        // once.
        if( EnemyCounter.instance.TotalEnemies == 9) {
          flag=false;
          Invoke("StartRun",1f);
        }
      }

    }

    void SetFlag() {

      flag = true;

    }

    void StartRun() {
      for(int i=0 ; i<=3 ; i++){
        paths_run.transform.GetChild(i).gameObject.SetActive(true);
      }

      // The first wave picks characters 0 to 2 of "Characters" by index, while later waves use the
      // assigned fields.
      characters = GameObject.Find("Characters");
      for(int i=0 ; i<=2 ; i++){
        characters.transform.GetChild(i).gameObject.GetComponent<Animator>().SetBool("Run",true);
      }

      Invoke("NextStartRun", 5f);
    }

    void NextStartRun() {
      for(int i=4 ; i<=6 ; i++){
        paths_run.transform.GetChild(i).gameObject.SetActive(true);
      }

      WhiteAssasin3.GetComponent<Animator>().SetBool("Run",true);
      BlackAssasin3.GetComponent<Animator>().SetBool("Run",true);
      BlackAssasin4.GetComponent<Animator>().SetBool("Run",true);

      // The third wave starts 10 s after the first, through the chained invokes.
      Invoke("NextStartRun2", 5f);
    }

    void NextStartRun2() {
      for(int i=7 ; i<=9 ; i++){
        paths_run.transform.GetChild(i).gameObject.SetActive(true);
      }

      WhiteAssasin4.GetComponent<Animator>().SetBool("Run",true);
      WhiteAssasin5.GetComponent<Animator>().SetBool("Run",true);
      BlackAssasin5.GetComponent<Animator>().SetBool("Run",true);

    }

}
