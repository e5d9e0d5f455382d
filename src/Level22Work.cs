using UnityEngine;

/// <summary>
/// Runs a timed chain: car path and car, then the target, then the target walking while the car
/// moves again. Each step is skipped once Gun.ShotResult is not 0.
/// </summary>
public class Level22Work : MonoBehaviour {

	public GameObject RealTarget,TargetCar,PathForCarTarget,PathForRealTarget;
    public float TimeToEnableCar,TimeToEnableTarget;

    void Start () {
        Invoke("EnableTargetCar",TimeToEnableCar);
       
    }
	
	void Update () {
		
	}

    void EnableTargetCar()
    {
        if (Gun.ShotResult == 0)
        {
            PathForCarTarget.SetActive(true);
            TargetCar.SetActive(true);
            Invoke("EnableTarget", TimeToEnableTarget);
        }
    }

    void EnableTarget()
    {
        // Turning the car path off halts the car while the target appears; StartCarAgain turns it
        // back on later.
        PathForCarTarget.SetActive(false);
        Invoke("MyFun", 2);
    }
    void EnableTargetPath()
    {
        if (Gun.ShotResult == 0)
        {
            PathForRealTarget.SetActive(true);
            
            RealTarget.GetComponent<Animator>().SetBool("Walk", true);
            Invoke("StartCarAgain", 2);
        }
    }

    void StartCarAgain()
    {
        PathForCarTarget.SetActive(true);
    }
    /// <summary>
    /// Reached two seconds after EnableTarget; it shows the target, then starts its walk two
    /// seconds later.
    /// </summary>
    void MyFun()
    {
        if (Gun.ShotResult == 0)
        {
            RealTarget.SetActive(true);
            Invoke("EnableTargetPath", 2);
        }
    }
}
