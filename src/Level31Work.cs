using UnityEngine;

public class Level31Work : MonoBehaviour
{
    public GameObject Path1;
    public GameObject Path2;

    // Start is called before the first frame update
    void Start()
    {

        // At 58 s, with Gun.ShotResult still 0, the route switches; the mission fails at 68 s if it
        // is still 0.
        Invoke("DoWork", 58f);

    }

    // Update is called once per frame
    void Update()
    {

    }


    void DoWork()
    {

        if (Gun.ShotResult == 0)
        {

            Path1.SetActive(false);
            Path2.SetActive(true);


            Invoke("Failure", 10f);

        }

    }


    void Failure() {

        if(Gun.ShotResult == 0) {

            GameObject.Find("Weltarex Script").GetComponent<GameStat>().FailFun2();
        }

    }

}
