using UnityEngine;

public class IndicatorViewer : MonoBehaviour
{
    public static void StartTracking()
    {
    }

    public static void StopTracking()
    {
    }
}
