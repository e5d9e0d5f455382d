// Stand-in for the BansheeGz BGCurve spline plug-in's cursor components: no curve is drawn; a cursor
// holds its place on the curve as a ratio from 0 to 1, and ChangeLinear moves it at Speed per second,
// stopping or turning back at the ends.
using UnityEngine;

namespace BansheeGz.BGSpline.Components
{
    public class BGCcCursor : MonoBehaviour
    {
        float ratio;
        public float DistanceRatio { get => ratio; set => ratio = Mathf.Clamp01(value); }
    }

    public class BGCcCursorChangeLinear : MonoBehaviour
    {
        public enum OverflowControlEnum { Cycle, PingPong, Stop }
        public float Speed = 5f;
        public OverflowControlEnum OverflowControl;

        void Update()
        {
            var cursor = GetComponent<BGCcCursor>();
            if (cursor == null || Speed == 0) return;
            float next = cursor.DistanceRatio + Speed * Time.deltaTime;
            if (next >= 0 && next <= 1) { cursor.DistanceRatio = next; return; }
            if (OverflowControl == OverflowControlEnum.Stop) { cursor.DistanceRatio = next; Speed = 0; }
            else if (OverflowControl == OverflowControlEnum.PingPong) { Speed = -Speed; cursor.DistanceRatio = next > 1 ? 2 - next : -next; }
            else cursor.DistanceRatio = next - Mathf.FloorToInt(next);
        }
    }

    public class BGCcCursorObjectRotate : MonoBehaviour
    {
        public Vector3 OffsetAngle;
    }
}
