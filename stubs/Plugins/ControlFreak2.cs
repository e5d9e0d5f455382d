// Stand-in for the ControlFreak2 touch-controls plug-in: with no touch rig, CF2Input reads
// UnityEngine.Input, CFCursor sets the Cursor, and TouchTrackPad only holds its flag.
using UnityEngine;

namespace ControlFreak2
{
    public static class CF2Input
    {
        public static float GetAxis(string name) => Input.GetAxis(name);
        public static bool GetButton(string name) => Input.GetButton(name);
        public static bool GetButtonDown(string name) => Input.GetButtonDown(name);
        public static int touchCount => Input.touchCount;
    }

    public static class CFCursor
    {
        public static bool visible { get => Cursor.visible; set => Cursor.visible = value; }
        public static CursorLockMode lockState { get => Cursor.lockState; set => Cursor.lockState = value; }
    }

    public class TouchTrackPad : MonoBehaviour
    {
        public bool cantBeControlledDirectly;
    }
}
