using UnityEngine;

public class Level27Work : MonoBehaviour {

    public GameObject BlueShirt, GreyShirt, Black, PathForGreyShirt,GreyGun1,GreyGun2,BlueGun1,BlueGun2;

    public GameObject BlueMuzzle,GreyMuzzle;
	public bool flag1,flag2;
    
    public float PlayerHealth = 100;
    public bool DeadFlag = true;
	void Start () {
     Invoke("SetFlag",2);   
	}
	
	void Update () {

        // The first check runs only while Black is alive and two enemies remain; the second runs
        // once Black is gone and one remains. Either one sets the surviving shirt firing, once.
        if (Black && flag1 && EnemyCounter.instance.TotalEnemies == 2)
        {
            flag1 = false;
            flag2 = false;
            Invoke("DoAnimation",1);
        }
		
		if (!Black && flag2 && EnemyCounter.instance.TotalEnemies == 1)
        {
            flag2 = false;
            Invoke("DoAnimation",0.1f);
        }

        // DeadFlag makes the fail call happen only once. Gun.ShotResult equal to 4 stops the
        // failure.
        if (DeadFlag == true && PlayerHealth <= 0 && Gun.ShotResult != 4)
        {
            GameObject.Find("Weltarex Script").GetComponent<GameStat>().FailFun3();
            DeadFlag = false;

        }
	
	}
	void SetFlag()
	{
		flag1 = true;
        flag2 = true;
	}

    /// <summary>
    /// Whichever of the two shirts is still alive turns toward the player, swaps guns and starts
    /// firing.
    /// </summary>
    void DoAnimation()
    {
        if (!GreyShirt)
        {

            BlueShirt.gameObject.GetComponent<Animator>().SetBool("Shoot", true);
            BlueShirt.transform.LookAt(GameObject.FindGameObjectWithTag("PlayerCube").transform.position);
            BlueGun1.SetActive(false);
            BlueGun2.SetActive(true);
            Invoke("MuzzleOnBlue", 1);
        }
        if (!BlueShirt)
        {

            GreyShirt.gameObject.GetComponent<Animator>().SetBool("Shoot", true);
            GreyShirt.transform.LookAt(GameObject.FindGameObjectWithTag("PlayerCube").transform.position);
            PathForGreyShirt.SetActive(false);
            GreyGun1.SetActive(false);
            GreyGun2.SetActive(true);
            Invoke("MuzzleOnGrey", 1);
        }
       
    }
    /// <summary>
    /// Each shot takes 15 health, and the next one comes 1.2 seconds later (0.2 with the muzzle
    /// flash, then 1 off). From 100 that is 85, 70 and so on, and the seventh shot leaves -5, which
    /// fails the level.
    /// </summary>
    void MuzzleOnBlue()
    {

        if (PlayerHealth > 0 && BlueShirt && Gun.ShotResult != 4)
        {
            BlueMuzzle.SetActive(true);
            Invoke("BlueMuzzleOff", 0.2f);
            PlayerHealth = PlayerHealth - 15;
        }
    }
    void BlueMuzzleOff()
    {
        // The loop stops when the player is dead, the shooter is destroyed, or Gun.ShotResult is 4.
        // If it stops here, the muzzle flash stays on.
        if (PlayerHealth > 0 && BlueShirt && Gun.ShotResult != 4)
        {
            BlueMuzzle.SetActive(false);
            Invoke("MuzzleOnBlue", 1);
        }
    }
    void MuzzleOnGrey()
    {
        if (PlayerHealth > 0 && GreyShirt && Gun.ShotResult != 4)
        {
            GreyMuzzle.SetActive(true);
            Invoke("GreyMuzzleOff", 0.2f);
            PlayerHealth = PlayerHealth - 15;
        }
    }
    void GreyMuzzleOff()
    {
        if (PlayerHealth > 0 && GreyShirt && Gun.ShotResult != 4)
        {
            GreyMuzzle.SetActive(false);
            Invoke("MuzzleOnGrey", 1);
        }
    }
}
