/*
 * Camera that starts at the first child of mission_briefing_script.instance.mylevel and then
 * chases its second child each LateUpdate. It eases toward a point above and behind or in front of
 * that target and turns to face it.
 */
using UnityEngine;

public class briefing_cam_work : MonoBehaviour
{
    public Transform target;
    public GameObject from_point;
    public GameObject[] follow_from_points;
    public GameObject[] folow_to_enemies_points;
    public float distance = 3f;
    public float height = 3f;
    public float damping = 5f;
    public bool smoothRotation = true;
    public bool followBehind = true;
    public float rotationDamping = 10f;

    void Start()
    {
        // Needs mission_briefing_script.instance set and mylevel to have at least two children
        // before Start runs.
        gameObject.transform.position = mission_briefing_script.instance.mylevel.transform.GetChild(0).transform.position;
        target = mission_briefing_script.instance.mylevel.transform.GetChild(1).transform;
    }


    void LateUpdate()
    {
        Vector3 wantedPosition;
        if (followBehind)
            wantedPosition = target.TransformPoint(0, height, -distance);
        else
            wantedPosition = target.TransformPoint(0, height, distance);

        // At 60 fps and damping 5 this covers about 8% of the remaining gap per frame.
        transform.position = Vector3.Lerp(transform.position, wantedPosition, Time.deltaTime * damping);

        if (smoothRotation)
        {
            Quaternion wantedRotation = Quaternion.LookRotation(target.position - transform.position, target.up);
            transform.rotation = Quaternion.Slerp(transform.rotation, wantedRotation, Time.deltaTime * rotationDamping);
        }
        else transform.LookAt(target, target.up);
    }
}
