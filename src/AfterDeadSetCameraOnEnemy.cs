using UnityEngine;

/// <summary>
/// Once every enemy is dead, this stops the bullet_follow_camera component and moves this object
/// along its own path.
/// </summary>
public class AfterDeadSetCameraOnEnemy : MonoBehaviour
{
    public Vector3 RealPosition;

    public float DummyX;
    public float DummyY;
    public float DummyZ;
    private Vector3 moving_position;

    public bool DeadFlag=true;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame, but DeadFlag limits the hand-over to a single run. It only runs
        // while Gun.ShotResult is 4. Needs an object named "Weltarex Script" with an EnemyCounter.
        if((DeadFlag) &&(Gun.ShotResult==4))
        {
            if (GameObject.Find("Weltarex Script").GetComponent<EnemyCounter>().TotalEnemies == 0)
            {
                gameObject.GetComponent<bullet_follow_camera>().enabled = false;
                DeadFlag = false;
                moving_position = gameObject.transform.position;
                StartAnimation();
            }
        }
    }

   
    /// <summary>
    /// Reschedules itself every 0.1 s. Each tick first steps the offsets and then adds them to the
    /// position, so each move is larger than the last. An axis stops once its offset passes its
    /// limit. For example, DummyX goes 0 → -0.1 → -0.2 → ... and the total x moves -0.1, -0.3,
    /// -0.6.
    /// </summary>
    void StartAnimation()
    {
        
        if(DummyX>=-3)
        DummyX = DummyX - 0.1f;
        if (DummyY >= -2)
            DummyY = DummyY - 0.075f;
        if (DummyZ >= -6)
            DummyZ = DummyZ - 0.75f;
        if (DummyX >= -3)
            moving_position.x = moving_position.x + DummyX;
        if (DummyY >= -2)
            moving_position.y = moving_position.y + DummyY;
        if (DummyZ >= -6)
            moving_position.z = moving_position.z + DummyZ;
        gameObject.transform.position = moving_position;
        Invoke("StartAnimation", 0.1f);
    }
}
