// Stand-in for the engine's navigation: no baked mesh, so every path is the straight line and agents walk it.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ObstacleAvoidanceType { NoObstacleAvoidance = 0, LowQualityObstacleAvoidance = 1, MedQualityObstacleAvoidance = 2, GoodQualityObstacleAvoidance = 3, HighQualityObstacleAvoidance = 4 }
    public enum NavMeshPathStatus { PathComplete = 0, PathPartial = 1, PathInvalid = 2 }

    public struct NavMeshHit
    {
        public Vector3 position { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public int mask { get; set; }
        public bool hit { get; set; }
    }

    public sealed class NavMeshPath
    {
        internal Vector3[] m_corners = new Vector3[0];
        public Vector3[] corners { get { return (Vector3[])m_corners.Clone(); } }
        public NavMeshPathStatus status { get; internal set; } = NavMeshPathStatus.PathInvalid;
        public void ClearCorners() { m_corners = new Vector3[0]; status = NavMeshPathStatus.PathInvalid; }
        public int GetCornersNonAlloc(Vector3[] results)
        {
            int n = System.Math.Min(results.Length, m_corners.Length);
            System.Array.Copy(m_corners, results, n);
            return n;
        }
    }

    public static class NavMesh
    {
        public const int AllAreas = -1;

        /// <summary>A straight two-corner path from source to target.</summary>
        public static bool CalculatePath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask, NavMeshPath path)
        {
            // areaMask is ignored and the call always succeeds; Unity searches the baked mesh
            // within that mask and returns false when it finds no path.
            path.m_corners = new[] { sourcePosition, targetPosition };
            path.status = NavMeshPathStatus.PathComplete;
            return true;
        }
        /// <summary>Every point is on the mesh: the hit is the point itself.</summary>
        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            // maxDistance and areaMask are ignored; Unity returns false when no point on the mesh
            // lies within maxDistance of the source.
            hit = new NavMeshHit { position = sourcePosition, normal = Vector3.up, distance = 0f, mask = 1, hit = true };
            return true;
        }
    }

    public class NavMeshAgent : Behaviour
    {
        internal static readonly List<NavMeshAgent> s_agents = new List<NavMeshAgent>();
        Vector3 m_destination;
        bool m_hasPath;

        public NavMeshAgent() { s_agents.Add(this); }

        [field: SerializeField] public float speed { get; set; } = 3.5f;
        [field: SerializeField] public float angularSpeed { get; set; } = 120f;
        [field: SerializeField] public float acceleration { get; set; } = 8f;
        [field: SerializeField] public float radius { get; set; } = 0.5f;
        [field: SerializeField] public float height { get; set; } = 2f;
        [field: SerializeField] public float stoppingDistance { get; set; }
        [field: SerializeField] public float baseOffset { get; set; }
        [field: SerializeField] public bool autoBraking { get; set; } = true;
        [field: SerializeField] public bool updatePosition { get; set; } = true;
        [field: SerializeField] public bool updateRotation { get; set; } = true;
        [field: SerializeField] public int areaMask { get; set; } = NavMesh.AllAreas;
        [field: SerializeField] public ObstacleAvoidanceType obstacleAvoidanceType { get; set; } = ObstacleAvoidanceType.HighQualityObstacleAvoidance;
        public bool isStopped { get; set; }
        public bool isOnNavMesh { get { return enabled && gameObject.activeInHierarchy; } }
        /// <summary>
        /// Always false here; in Unity it can stay true for some frames after SetDestination while
        /// the path is computed.
        /// </summary>
        public bool pathPending { get { return false; } }
        public bool hasPath { get { return m_hasPath; } }
        public Vector3 velocity { get; set; }
        public Vector3 destination { get { return m_destination; } set { SetDestination(value); } }
        public float remainingDistance { get { return m_hasPath ? Vector3.Distance(transform.position, m_destination) : 0f; } }
        public Vector3 nextPosition { get { return transform.position; } set { transform.position = value; } }

        public bool SetDestination(Vector3 target)
        {
            m_destination = target;
            m_hasPath = true;
            return true;
        }
        public bool CalculatePath(Vector3 targetPosition, NavMeshPath path) { return NavMesh.CalculatePath(transform.position, targetPosition, areaMask, path); }
        public void ResetPath() { m_hasPath = false; velocity = Vector3.zero; }
        public void Stop() { isStopped = true; velocity = Vector3.zero; }
        public void Resume() { isStopped = false; }
        public bool Warp(Vector3 newPosition) { transform.position = newPosition; m_hasPath = false; return true; }

        // Moves every enabled agent on a live object straight toward its destination at its speed.
        internal static void MoveAll()
        {
            s_agents.RemoveAll(a => a.m_destroyed);
            foreach (NavMeshAgent a in s_agents.ToArray())
            {
                if (!a.m_hasPath || a.isStopped || !a.enabled || a.m_gameObject == null || !a.m_gameObject.IsLive || !a.updatePosition) continue;
                Vector3 pos = a.transform.position, to = a.m_destination - pos;
                float step = a.speed * Time.deltaTime, dist = to.magnitude;
                if (dist <= System.Math.Max(step, a.stoppingDistance))
                {
                    if (dist <= step) pos = a.m_destination;
                    a.m_hasPath = false;
                    a.velocity = Vector3.zero;
                }
                else
                {
                    // Full speed is reached at once and the facing snaps to the move direction,
                    // unlike Unity's agent, which applies acceleration, angularSpeed, autoBraking
                    // and avoidance.
                    a.velocity = to / dist * a.speed;
                    pos += a.velocity * Time.deltaTime;
                    if (a.updateRotation && to.x * to.x + to.z * to.z > 1e-8f) a.transform.rotation = Quaternion.LookRotation(new Vector3(to.x, 0f, to.z));
                }
                a.transform.position = pos;
            }
        }
    }
}
