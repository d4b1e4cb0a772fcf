// Stand-in for UnityEngine.AI.NavMeshAgent: no navigation mesh; each frame the agent moves straight
// at its speed toward its destination, kept at the agent's height, while not stopped. A path stays
// one frame after arrival, so its end can be seen reached; without a path the end is unreachable.
namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public float acceleration = 8;
        public float stoppingDistance;
        public bool isStopped;
        private bool hasPath, arrived;
        private Vector3 target;

        public Vector3 velocity { get; private set; }

        public Vector3 destination
        {
            get => hasPath ? target : transform.position;
            set => SetDestination(value);
        }

        public Vector3 pathEndPosition => hasPath ? target : new Vector3(float.PositiveInfinity, 0, 0);

        public Vector3 steeringTarget => destination;

        public bool SetDestination(Vector3 point)
        {
            target = new Vector3(point.x, transform.position.y, point.z);
            hasPath = true;
            arrived = false;
            return true;
        }

        public bool Warp(Vector3 position)
        {
            transform.position = position;
            hasPath = false;
            return true;
        }

        private void Update()
        {
            velocity = Vector3.zero;
            if (!hasPath || isStopped) return;
            if (arrived)
            {
                hasPath = false;
                return;
            }
            var from = transform.position;
            transform.position = Vector3.MoveTowards(from, target, speed * Time.deltaTime);
            velocity = (transform.position - from) / Time.deltaTime;
            arrived = transform.position == target;
        }
    }
}
