// Stand-in for Unity's navigation (UnityEngine.AI): the whole ground (y = 0) is nav mesh, and an
// agent walks straight to its destination.
using System.Linq;

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        Vector3? target;
        bool stopped;

        public Vector3 destination { get => target ?? transform.position; set => target = value; }

        /// <summary>The straight distance to the destination.</summary>
        public float remainingDistance => target is Vector3 t ? Vector3.Distance(transform.position, t) : 0f;

        public void Stop() => stopped = true;
        public void Stop(bool stopUpdates) => stopped = true;
        public void Resume() => stopped = false;

        // Each enabled, running agent moves toward its destination and faces its way.
        internal static void Move()
        {
            foreach (NavMeshAgent agent in Host.Live().SelectMany(g => g.components.OfType<NavMeshAgent>()).ToArray())
            {
                if (!agent.enabled || agent.stopped || agent.target == null) continue;
                Vector3 way = agent.target.Value - agent.transform.position;
                float step = agent.speed * Time.deltaTime;
                if (step <= 0 || way.magnitude < 1e-4f) continue;
                agent.transform.position += way.magnitude <= step ? way : way.normalized * step;
                Vector3 flat = new Vector3(way.x, 0, way.z);
                if (flat.magnitude > 1e-3f) agent.transform.rotation = Quaternion.LookRotation(flat);
            }
        }
    }

    public struct NavMeshHit
    {
        public Vector3 position;
    }

    public static class NavMesh
    {
        /// <summary>Puts the point on the ground; true when the ground lies within maxDistance.</summary>
        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            hit = new NavMeshHit { position = new Vector3(sourcePosition.x, 0, sourcePosition.z) };
            return System.Math.Abs(sourcePosition.y) <= maxDistance;
        }
    }
}
