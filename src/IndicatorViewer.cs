using UnityEngine;

/// <summary>
/// The on-screen enemy indicators (this object's children): shown only while tracking, which the
/// briefing's dismissal and resuming start and pausing stops.
/// </summary>
public class IndicatorViewer : MonoBehaviour
{
    static bool tracking;

    void Awake()
    {
        tracking = false;
    }

    public static void StartTracking()
    {
        tracking = true;
    }

    public static void StopTracking()
    {
        tracking = false;
    }

    void LateUpdate()
    {
        foreach (Transform indicator in transform)
            indicator.gameObject.SetActive(tracking);
    }
}
