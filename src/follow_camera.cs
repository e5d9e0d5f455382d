/*
 * Moves a camera onto single gun parts for an upgrade view. Each follow method picks a tagged part
 * as the target, and FixedUpdate then glides the camera toward that part plus offset and aims at
 * it. Back snaps the camera to the local pose captured in Start and halts the following. The
 * public static flags hold the selected part and the follow state for other scripts to read, and
 * each follow call also clears gun_upgrade.parts_loaded.
 */
using UnityEngine;

public class follow_camera : MonoBehaviour {

    private Transform target;
    public float smoothSpeed = 0.125f;
    public Vector3 offset;
    public static bool stop_cam, following,scope_bool,muzzle_bool,magazine_bool,ammo_bool,rot_gun;
    Vector3 cam_pos;
    Vector3 gun_pos;
    Vector3 gun_rot;
    Quaternion cam_rot;
    void Start()
    {
        // The gun pose is captured one second later by wait. A follow method called before then
        // resets the gun to zero position and angles.
        Invoke("wait", 1f);
        cam_pos = transform.localPosition;
        cam_rot = transform.localRotation;
        scope_bool = false;
        muzzle_bool = false;
        magazine_bool = false;
        ammo_bool = false;
        following = false;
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
    /// sets following so FixedUpdate starts following.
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
        following = true;
        gun_upgrade.parts_loaded = false;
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
        following = true;
        gun_upgrade.parts_loaded = false;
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
        following = true;
        gun_upgrade.parts_loaded = false;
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
        following = true;
        gun_upgrade.parts_loaded = false;
    }
    public void Back()
    {
        Debug.Log(cam_pos);
        Debug.Log(cam_rot);
        gameObject.transform.localPosition = cam_pos;
        gameObject.transform.localRotation = cam_rot;
        // Setting stop_cam and clearing following both stop FixedUpdate, so the camera stays at
        // the restored pose until another follow method runs.
        stop_cam = true;
        following = false;
    }

    void FixedUpdate()
    {
        // Only the follow methods set following, and each assigns target first, so this guard
        // keeps target from being read before a part is chosen.
        if (stop_cam == false && following == true)
        {
            Vector3 desiredPosition = target.position + offset;
            // Lerp moves a fixed fraction of the remaining gap on each physics step. With
            // smoothSpeed 0.125 and a gap of 8 units, the camera moves 1 unit, then 0.875, and so
            // on, easing in without ever landing exactly.
            Vector3 smoothedPosition = Vector3.Lerp(transform.position, desiredPosition, smoothSpeed);
            transform.position = smoothedPosition;

            transform.LookAt(target);
        }
    }

}
