// Stand-in for the Unity engine (UnityEngine): the built-in components. Nothing is drawn, heard or
// simulated; each keeps the state the scripts set and read.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class Material : Object { }

    public class Camera : Behaviour
    {
        public float farClipPlane = 1000f;
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera")
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }
    public class MeshRenderer : Renderer { }
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Light : Behaviour { }

    // Each scene brings its own; the scenes here set none, so loading one puts back the defaults.
    public static class RenderSettings
    {
        public static Material skybox;
        public static bool fog;
        public static Color ambientLight;

        internal static void Reset()
        {
            skybox = null;
            fog = false;
            ambientLight = default;
        }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public bool isPlaying { get; private set; }
        bool paused;

        public void Play() { isPlaying = true; paused = false; }
        public void Stop() { isPlaying = false; paused = false; }
        public void Pause() { if (isPlaying) { isPlaying = false; paused = true; } }
        public void UnPause() { if (paused) { isPlaying = true; paused = false; } }
        public void PlayOneShot(AudioClip c) { }
        public void PlayOneShot(AudioClip c, float volumeScale) { }
        /// <summary>
        /// No object is made and nothing plays here, whereas Unity creates a temporary audio source
        /// at the position that removes itself when the clip ends.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip c, Vector3 position) { }
    }

    // Parameters are kept; the current state changes only through Play.
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public float speed = 1f;
        public string CurrentState { get; private set; } = "";

        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && v is bool b && b;
        public void SetTrigger(string name) => parameters[name] = true;
        public void Play(string state) => CurrentState = state;
        /// <summary>
        /// The layer is ignored, so every layer reports the one state last passed to Play, whereas
        /// Unity keeps a separate state for each layer.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) => new AnimatorStateInfo { state = CurrentState };
    }

    public struct AnimatorStateInfo
    {
        internal string state;
        public bool IsName(string name) => state == name;
    }

    public class AnimationState
    {
        public float speed = 1f, time;
        public string name;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;
        public AnimationClip clip;
        public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState { name = name };
        /// <summary>
        /// Nothing runs out here: isPlaying stays true until Stop, whereas in Unity a clip that
        /// does not loop stops on its own when it reaches its end.
        /// </summary>
        public bool Play() { playing = clip?.name ?? ""; return true; }
        public bool Play(string name) { _ = this[name]; playing = name; return true; }
        public void Stop() => playing = null;
        public void Stop(string name) { if (playing == name) playing = null; }
        public bool isPlaying => playing != null;
        public bool IsPlaying(string name) => playing == name;
    }
    public class AnimationClip : Object { }

    // A force is kept as the velocity it gives; nothing is simulated.
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic, freezeRotation;
        public void AddForce(Vector3 force) => velocity += force * Time.fixedDeltaTime;
    }

    public class Collider : Component
    {
        public bool enabled = true, isTrigger;
        // The collider's bounds in the world: their center and half size.
        internal virtual (Vector3 center, Vector3 half) Bounds() => (transform.position, Vector3.zero);
        // The ray's distance to this collider's bounds, or -1 where it misses.
        internal virtual float Hit(Vector3 origin, Vector3 dir) { var b = Bounds(); return HitBox(origin, dir, b.center, b.half); }
        internal bool Overlaps(Collider other)
        {
            var (a, b) = (Bounds(), other.Bounds());
            return Math.Abs(a.center.x - b.center.x) <= Math.Abs(a.half.x) + Math.Abs(b.half.x)
                && Math.Abs(a.center.y - b.center.y) <= Math.Abs(a.half.y) + Math.Abs(b.half.y)
                && Math.Abs(a.center.z - b.center.z) <= Math.Abs(a.half.z) + Math.Abs(b.half.z);
        }

        internal float HitBox(Vector3 origin, Vector3 dir, Vector3 center, Vector3 half)
        {
            float near = 0, far = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                float o = i == 0 ? origin.x : i == 1 ? origin.y : origin.z, d = i == 0 ? dir.x : i == 1 ? dir.y : dir.z;
                float c = i == 0 ? center.x : i == 1 ? center.y : center.z, h = i == 0 ? half.x : i == 1 ? half.y : half.z;
                if (Math.Abs(d) < 1e-8f) { if (o < c - h || o > c + h) return -1; continue; }
                float t1 = (c - h - o) / d, t2 = (c + h - o) / d;
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
                if (near > far) return -1;
            }
            return near;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center, size = Vector3.one;
        /// <summary>
        /// The box ignores rotation and stays lined up with the world axes, whereas Unity's box
        /// collider turns with its object.
        /// </summary>
        internal override (Vector3 center, Vector3 half) Bounds() => (transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale) / 2);
    }

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        float WorldRadius()
        {
            var s = transform.lossyScale;
            return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
        }
        internal override (Vector3 center, Vector3 half) Bounds() => (transform.TransformPoint(center), Vector3.one * WorldRadius());
        internal override float Hit(Vector3 origin, Vector3 dir)
        {
            float r = WorldRadius();
            var oc = origin - transform.TransformPoint(center);
            float b = Vector3.Dot(oc, dir), c = oc.sqrMagnitude - r * r, disc = b * b - c;
            if (disc < 0) return -1;
            float t = -b - (float)Math.Sqrt(disc);
            if (t < 0) t = -b + (float)Math.Sqrt(disc);
            return t < 0 ? -1 : t;
        }
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f, height = 2f;
        /// <summary>
        /// Rays and overlaps treat the capsule as a box with these extents, whereas Unity tests the
        /// rounded capsule shape.
        /// </summary>
        internal override (Vector3 center, Vector3 half) Bounds() =>
            (transform.TransformPoint(center), Vector3.Scale(new Vector3(radius, height / 2, radius), transform.lossyScale));
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
        public Transform transform => collider?.transform;
    }

    public class Collision
    {
        public Collider collider { get; set; }
        public GameObject gameObject => collider?.gameObject;
        public Transform transform => collider?.transform;
    }

    public enum QueryTriggerInteraction { UseGlobal, Ignore, Collide }

    public static class Physics
    {
        // A ray against the enabled colliders of active objects, nearest first.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance = float.MaxValue) =>
            Raycast(origin, direction, out hit, maxDistance, ~0, QueryTriggerInteraction.UseGlobal);
        // No layers here: every collider is on the mask. Ignore passes over triggers.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask, QueryTriggerInteraction triggers)
        {
            var dir = direction.normalized;
            hit = default;
            // A ray that starts inside a collider still hits it here, at 0 for a box and at the
            // far side for a sphere, whereas Unity's raycasts skip colliders that contain the
            // origin.
            var nearest = Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider>())
                .Where(c => c.enabled && !(c.isTrigger && triggers == QueryTriggerInteraction.Ignore)).Select(c => (c, d: c.Hit(origin, dir)))
                .Where(x => x.d >= 0 && x.d <= maxDistance).OrderBy(x => x.d).FirstOrDefault();
            if (nearest.c == null) return false;
            hit = new RaycastHit { collider = nearest.c, distance = nearest.d, point = origin + dir * nearest.d };
            return true;
        }
    }
}
