// Stand-in for the Unity engine's navigation (UnityEngine.AI): a path is the straight line to the point
// asked for, and an agent walks it at its speed.
namespace UnityEngine.AI
{
    public struct NavMeshHit
    {
        public Vector3 position;
        public bool hit;
    }

    public class NavMeshPath
    {
        public Vector3[] corners = new Vector3[0];
    }

    public static class NavMesh
    {
        /// <summary>Every point is on the mesh here, so the sample is the point itself.</summary>
        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            hit = new NavMeshHit { position = sourcePosition, hit = true };
            return true;
        }

        public static bool CalculatePath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask, NavMeshPath path)
        {
            path.corners = new[] { sourcePosition, targetPosition };
            return true;
        }
    }

    /// <summary>Walks straight to its destination at its speed, facing the way it goes, until it is within the stopping distance.</summary>
    public class NavMeshAgent : MonoBehaviour
    {
        public float speed = 3.5f, stoppingDistance;
        public Vector3 destination;
        bool stopped = true;

        public bool SetDestination(Vector3 target) { destination = target; stopped = false; return true; }
        public void Stop() { stopped = true; }
        public void Resume() { stopped = false; }
        public float remainingDistance { get { return Vector3.Distance(transform.position, destination); } }

        void Update()
        {
            Vector3 to = destination - transform.position;
            if (stopped || to.magnitude <= stoppingDistance) return;
            Vector3 step = Vector3.MoveTowards(transform.position, destination, speed * Time.deltaTime) - transform.position;
            if (new Vector3(step.x, 0, step.z).sqrMagnitude > 1e-8f) transform.rotation = Quaternion.LookRotation(new Vector3(step.x, 0, step.z));
            transform.position += step;
        }
    }
}
