using UnityEngine;

/// <summary>
/// Flies the camera toward a tagged gun part for upgrades and back to its start pose; the static
/// flags tell which part is in view.
/// </summary>
public class follow_camera : MonoBehaviour {

    private Transform target;
    public float smoothSpeed = 0.125f;
    public Vector3 offset;
    public static bool stop_cam, temp,scope_bool,muzzle_bool,magazine_bool,ammo_bool,rot_gun;
    Vector3 cam_pos1;
    Vector3 gun_pos;
    Vector3 gun_rot;
    Quaternion cam_pos2;
    void Start()
    {
        // The gun pose is captured one second after start. A follow call before then puts the gun
        // at a zero position and rotation.
        Invoke("wait", 1f);
        cam_pos1 = transform.localPosition;
        cam_pos2 = transform.localRotation;
        scope_bool = false;
        muzzle_bool = false;
        magazine_bool = false;
        ammo_bool = false;
        temp = false;
        rot_gun = true;
        stop_cam = false;
    }
    public void Start_gun_Rotation()
    {
        rot_gun = false;
    }

    void wait()
    {
        gun_pos = GameObject.FindGameObjectWithTag("GUN").transform.localPosition;
        gun_rot = GameObject.FindGameObjectWithTag("GUN").transform.localEulerAngles;
    }
    

    /// <summary>
    /// Each follow method resets the gun to its captured pose, sets only its own part flag, and
    /// sets temp so FixedUpdate starts following.
    /// </summary>
    public void scope_follow()
    {
        target = GameObject.FindGameObjectWithTag("scope").transform;
        GameObject.FindGameObjectWithTag("GUN").transform.localPosition = gun_pos;
        GameObject.FindGameObjectWithTag("GUN").transform.localEulerAngles = gun_rot;
        stop_cam = false;
        scope_bool = true;
        muzzle_bool = false;
        magazine_bool = false;
        ammo_bool = false;
        temp = true;
        gun_upgrade.temp = false;
    }
    public void muzzle_follow()
    {
        target = GameObject.FindGameObjectWithTag("muzzle").transform;
        GameObject.FindGameObjectWithTag("GUN").transform.localPosition = gun_pos;
        GameObject.FindGameObjectWithTag("GUN").transform.localEulerAngles = gun_rot;
        stop_cam = false;
        scope_bool = false;
        muzzle_bool = true;
        magazine_bool = false;
        ammo_bool = false;
        temp = true;
        gun_upgrade.temp = false;
    }
    public void magazine_follow()
    {
        target = GameObject.FindGameObjectWithTag("magazine").transform;
        GameObject.FindGameObjectWithTag("GUN").transform.localPosition = gun_pos;
        GameObject.FindGameObjectWithTag("GUN").transform.localEulerAngles = gun_rot;
        stop_cam = false;
        scope_bool = false;
        muzzle_bool = false;
        magazine_bool = true;
        ammo_bool = false;
        temp = true;
        gun_upgrade.temp = false;
    }
    public void bullet_follow()
    {
        target = GameObject.FindGameObjectWithTag("ammo").transform;
        GameObject.FindGameObjectWithTag("GUN").transform.localPosition = gun_pos;
        GameObject.FindGameObjectWithTag("GUN").transform.localEulerAngles = gun_rot;
        stop_cam = false;
        scope_bool = false;
        muzzle_bool = false;
        magazine_bool = false;
        ammo_bool = true;
        temp = true;
        gun_upgrade.temp = false;
    }
    public void Back()
    {
        Debug.Log(cam_pos1);
        Debug.Log(cam_pos2);
        gameObject.transform.localPosition = cam_pos1;
        gameObject.transform.localRotation = cam_pos2;
        // stop_cam keeps FixedUpdate from pulling the camera back toward the part after it
        // returns.
        stop_cam = true;
        temp = false;
    }

    void FixedUpdate()
    {
        if (stop_cam == false && temp == true)
        {
            Vector3 desiredPosition = target.position + offset;
            // A factor of 0.125 closes an eighth of the remaining gap each physics step; for
            // example, 8 units away becomes 7 after one step.
            Vector3 smoothedPosition = Vector3.Lerp(transform.position, desiredPosition, smoothSpeed);
            transform.position = smoothedPosition;

            transform.LookAt(target);
        }
    }

}
