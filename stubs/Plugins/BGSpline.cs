// Stand-in for the BansheeGz BGCurve spline plug-in's cursor components: no curve is drawn; a path's
// course is a plain line from From to To, a cursor holds its place on it as a ratio from 0 to 1, and
// ChangeLinear moves it at Speed in distance per second, stopping, cycling or turning back at the ends;
// ObjectRotate carries the path's person along the course, facing along it with its OffsetAngle added.
using UnityEngine;

namespace BansheeGz.BGSpline.Components
{
    public class BGCcCursor : MonoBehaviour
    {
        public Vector3 From, To;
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
            float length = Vector3.Distance(cursor.From, cursor.To);
            if (Speed == 0 || length == 0) return;
            float next = cursor.DistanceRatio + Speed * Time.deltaTime / length;
            if (next >= 0 && next <= 1) { cursor.DistanceRatio = next; return; }
            if (OverflowControl == OverflowControlEnum.Stop) { cursor.DistanceRatio = next; Speed = 0; }
            else if (OverflowControl == OverflowControlEnum.PingPong) { Speed = -Speed; cursor.DistanceRatio = next > 1 ? 2 - next : -next; }
            else cursor.DistanceRatio = next - Mathf.FloorToInt(next);
        }
    }

    public class BGCcCursorObjectRotate : MonoBehaviour
    {
        public Vector3 OffsetAngle;
        public Transform ObjectToManipulate;

        // After the cursor has moved this frame.
        void LateUpdate()
        {
            var cursor = GetComponent<BGCcCursor>();
            if (ObjectToManipulate == null || cursor.From == cursor.To) return;
            ObjectToManipulate.position = Vector3.Lerp(cursor.From, cursor.To, cursor.DistanceRatio);
            ObjectToManipulate.rotation = Quaternion.LookRotation(cursor.To - cursor.From) * Quaternion.Euler(OffsetAngle);
        }
    }
}
