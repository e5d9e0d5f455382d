/*
 * Keeps a camera behind a flying bullet. Each LateUpdate it places itself at the bullet's position
 * plus the xVal, yVal and zVal offset and looks at the bullet, and until a bullet exists it
 * searches for an object tagged Bullet. MyFun starts a per-level routine that steps the offset
 * while the bullet's follow script has its flag set.
 */
using UnityEngine;

public class bullet_follow_camera : MonoBehaviour
{
    public GameObject bullet;
    public float xVal;
    public float yVal;
    public float zVal;
    private float next_x;
    private float next_y;
    private float next_z;
    public float smoothSpeed = 1f;
    public float off = 1.5f;

    void Start()
    {
        // Level 0 overrides the inspector offset. next_x, next_y and next_z copy whichever offset
        // applies.
        if (PlayerPrefs.GetInt("level_num") == 0)
        {
            xVal = -0.75f;
            yVal = 0.9f;
            zVal = 2.3f;
        }

        next_x = xVal;
        next_y = yVal;
        next_z = zVal;
    }
    
    void LateUpdate()
    {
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
        // Picks the routine by level: at level 0 this repeats MyFun1 every 0.02 seconds.
        InvokeRepeating("MyFun" + i, 0.001f, 0.02f);
    }

    void MyFun1()
    {
        if (bullet.GetComponent<bullet_follow_action>().flag)
        {
            // xVal takes next_x from before the step, then next_x drops 0.01. From -0.75 it stops
            // after reaching -1.18.
            if (xVal >= -1.17f)
            {
                xVal = next_x;
                next_x -= 0.01f;
            }
            // With the level 0 starting yVal of 0.9 this test fails, so only x moves.
            if (yVal <= 0.89f)
            {
                yVal= next_y;
                next_y += 0.00125f;
            }
        }
    }
}
