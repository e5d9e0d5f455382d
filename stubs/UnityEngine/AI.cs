// Stand-in for the Unity engine's navigation (UnityEngine.AI): no nav mesh here; an agent moves its
// object straight toward its destination at its speed while enabled and not stopped.
namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        Vector3 target;
        public float speed = 3.5f, stoppingDistance, angularSpeed = 120f, acceleration = 8f;
        public bool isStopped, hasPath, updateRotation = true;

        public Vector3 destination { get => target; set => SetDestination(value); }
        public bool SetDestination(Vector3 point)
        {
            target = point;
            hasPath = true;
            return true;
        }
        public float remainingDistance => hasPath ? Vector3.Distance(transform.position, target) : 0f;
        public void Stop() => isStopped = true;
        public void Resume() => isStopped = false;

        void Update()
        {
            if (!hasPath || isStopped) return;
            var next = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
            if (updateRotation && next != transform.position) transform.LookAt(new Vector3(target.x, transform.position.y, target.z));
            transform.position = next;
            if (remainingDistance <= stoppingDistance) hasPath = false;
        }
    }
}
