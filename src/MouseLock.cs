/*
 * Holds a static mouse-lock flag; assigning it stores the value, then makes the ControlFreak2
 * cursor visible and sets its lock mode.
 */
using ControlFreak2;
using UnityEngine;

public static class MouseLock
{
    static bool mouseLocked;

    public static bool MouseLocked
    {
        get { return mouseLocked; }
        set { mouseLocked = value;
            CFCursor.visible = true;
            // Visibility was just set true, so this branch picks None.
            if (CFCursor.visible)
            {
                CFCursor.lockState = CursorLockMode.None;
            }
            else
            {
                CFCursor.lockState = CursorLockMode.Locked;
            }
        }
    }
}
