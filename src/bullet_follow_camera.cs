using UnityEngine;

/// <summary>
/// Keeps the camera at a fixed offset from the bullet each frame and aims it at the bullet.
/// </summary>
public class bullet_follow_camera : MonoBehaviour
{
    public GameObject bullet;
    public float xVal;
    public float yVal;
    public float zVal;
    private float dummy1;
    private float dummy2;
    private float dummy3;
    public float smoothSpeed = 1f;
    public float off = 1.5f;

    void Start()
    {
        // Level 0 overrides the inspector offset. dummy1..3 copy whichever offset applies.
        if (PlayerPrefs.GetInt("level_num") == 0)
        {
            xVal = -0.75f;
            yVal = 0.9f;
            zVal = 2.3f;
        }

        dummy1 = xVal;
        dummy2 = yVal;
        dummy3 = zVal;
    }
    
    /// <summary>
    /// LateUpdate runs after all Update calls, so the camera uses the bullet's position for this
    /// frame.
    /// </summary>
    void LateUpdate()
    {
        // Until a "Bullet"-tagged object exists, the camera stays put and searches again next
        // frame.
        if (bullet == null){ bullet = GameObject.FindGameObjectWithTag("Bullet"); } else { 

             Vector3 desired_position = bullet.transform.position ; 
             desired_position.x += xVal;
             desired_position.y += yVal;
             desired_position.z += zVal;

             transform.position =desired_position; 

             transform.LookAt(bullet.transform.position);
        }
    }

    void MyFun()
    {
        int i=PlayerPrefs.GetInt("level_num") + 1;
        string s_i= i.ToString();
        // Calls "MyFun" plus the next level number every 0.02 s. Level 0 gives "MyFun1".
        InvokeRepeating("MyFun" + s_i, 0.001f, 0.02f);
    }

    void MyFun1()
    {
        if (bullet.GetComponent<bullet_follow_action>().flag)
        {
            // xVal takes dummy1 from before the step, then dummy1 drops 0.01. From -0.75 it stops
            // after reaching -1.18.
            if (xVal >= -1.17f)
            {
                xVal = dummy1;
                dummy1 -= 0.01f;
            }
            if (yVal <= 0.89f)
            {
                yVal= dummy2;
                dummy2 += 0.00125f;
            }
        }
    }
}
