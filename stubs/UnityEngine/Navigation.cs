// Stand-in for the Unity engine's navigation (UnityEngine.AI): a path is the straight line to the point
// asked for, and an agent walks it at its speed.
namespace UnityEngine.AI
{
    public struct NavMeshHit
    {
        public Vector3 position;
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
            hit = new NavMeshHit { position = sourcePosition };
            return true;
        }

        public static bool CalculatePath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask, NavMeshPath path)
        {
            path.corners = new[] { sourcePosition, targetPosition };
            return true;
        }
    }

    /// <summary>Walks straight over the ground (its height stays) to its destination at its speed, facing the way
    /// it goes. It speeds up and brakes at its acceleration, as Unity's agent does, so a stopped agent slows to a halt.</summary>
    public class NavMeshAgent : MonoBehaviour
    {
        public float speed = 3.5f, stoppingDistance, acceleration = 8;
        public Vector3 destination;
        bool stopped = true;
        float current;

        public bool SetDestination(Vector3 target) { destination = target; stopped = false; return true; }
        public void Stop() { stopped = true; }
        public void Resume() { stopped = false; }

        static Vector3 Flat(Vector3 v) { return new Vector3(v.x, 0, v.z); }

        void Update()
        {
            Vector3 to = Flat(destination) - Flat(transform.position);
            bool going = !stopped && to.magnitude > stoppingDistance;
            current = going ? Mathf.Min(speed, current + acceleration * Time.deltaTime) : Mathf.Max(0, current - acceleration * Time.deltaTime);
            if (current <= 0 || to.sqrMagnitude < 1e-8f) { current = going ? current : 0; return; }
            Vector3 step = Vector3.MoveTowards(Vector3.zero, to, current * Time.deltaTime);
            transform.rotation = Quaternion.LookRotation(to);
            transform.position += step;
        }
    }
}
