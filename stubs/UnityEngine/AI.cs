// Stand-in for the Unity engine's navigation (UnityEngine.AI): no nav mesh here; an agent moves its
// object straight toward its destination at its speed while enabled and not stopped.
namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        Vector3 target;
        public float speed = 3.5f;
        public bool isStopped;
        bool hasPath;

        public Vector3 destination { get => target; set => SetDestination(value); }
        public bool SetDestination(Vector3 point)
        {
            target = point;
            hasPath = true;
            return true;
        }
        public void Stop() => isStopped = true;
        public void Resume() => isStopped = false;

        void Update()
        {
            if (!hasPath || isStopped) return;
            var next = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
            if (next != transform.position) transform.LookAt(new Vector3(target.x, transform.position.y, target.z));
            transform.position = next;
            hasPath = next != target;
        }
    }
}
