// Stand-in for Unity's physics (UnityEngine): every collider is a sphere around its object's
// position. Raycasts, overlaps, trigger messages, Rigidbody velocity and ConstantForce; no gravity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public float radius = 0.5f;

        internal bool Live => enabled && !destroyed && gameObject.activeInHierarchy;
    }

    public class SphereCollider : Collider { }

    public class CharacterController : Collider
    {
        /// <summary>
        /// Unity's CharacterController slides against colliders; here the position moves by the
        /// full motion, with no collision.
        /// </summary>
        public void Move(Vector3 motion) => transform.position += motion;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class ConstantForce : Behaviour
    {
        public Vector3 force;
    }

    public class Collision { }

    public class UnityException : Exception { }

    public static class LayerMask
    {
        static readonly Dictionary<string, int> layers = new Dictionary<string, int> { ["Default"] = 0 };

        public static int NameToLayer(string name)
        {
            // An unknown name gets a new number here, 8 for the first (7 plus the count of 1),
            // where Unity returns -1.
            if (!layers.TryGetValue(name, out int layer)) layers[name] = layer = 7 + layers.Count;
            return layer;
        }

        public static int GetMask(params string[] names) => names.Aggregate(0, (mask, n) => mask | 1 << NameToLayer(n));
    }

    public static class Physics
    {
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        static Collider[] Colliders() =>
            Host.objects.SelectMany(g => g.components.OfType<Collider>()).Where(c => c.Live).ToArray();

        public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray, out hitInfo, float.PositiveInfinity);

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) =>
            Raycast(new Ray(origin, direction), out hitInfo);

        /// <summary>
        /// All layers are searched by default here, while Unity's default mask leaves out the
        /// Ignore Raycast layer.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) => Raycast(ray, out hitInfo, maxDistance, -1);

        /// <summary>The nearest collider ahead on the ray; one that holds the ray's origin is not hit.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            float best = maxDistance;
            foreach (Collider c in Colliders())
            {
                if ((layerMask & 1 << c.gameObject.layer) == 0) continue;
                Vector3 toOrigin = ray.origin - c.transform.position;
                float b = Vector3.Dot(toOrigin, ray.direction);
                float within = Vector3.Dot(toOrigin, toOrigin) - c.radius * c.radius;
                if (within <= 0 || b * b - within < 0) continue;
                float distance = -b - MathF.Sqrt(b * b - within);
                if (distance < 0 || distance > best) continue;
                best = distance;
                hitInfo = new RaycastHit { collider = c, distance = distance, point = ray.origin + ray.direction * distance };
            }
            return hitInfo.collider != null;
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius) =>
            Colliders().Where(c => Vector3.Distance(c.transform.position, position) <= radius + c.radius).ToArray();

        internal static void Move()
        {
            foreach (GameObject g in Host.Live())
            {
                Rigidbody body = g.GetComponent<Rigidbody>();
                if (body == null) continue;
                ConstantForce push = g.GetComponent<ConstantForce>();
                if (push != null && push.enabled) body.velocity += push.force * Time.deltaTime;
                g.transform.position += body.velocity * Time.deltaTime;
            }
        }

        // Two colliders of different objects that start to touch, one a trigger: each object gets
        // OnTriggerEnter with the other collider.
        internal static void Triggers()
        {
            Collider[] all = Colliders();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Length; i++)
                for (int j = i + 1; j < all.Length; j++)
                {
                    Collider a = all[i], b = all[j];
                    // Unity needs a Rigidbody on one of the two objects before it sends trigger
                    // messages; here none is needed, and no OnTriggerStay or OnTriggerExit is ever
                    // sent.
                    if (!(a.isTrigger || b.isTrigger) || a.transform.root == b.transform.root
                        || Vector3.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    Enter(a, b);
                    Enter(b, a);
                }
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Enter(Collider self, Collider other)
        {
            if (!self.Live) return;
            foreach (MonoBehaviour mb in self.gameObject.components.OfType<MonoBehaviour>().ToArray())
                Host.Send(mb, "OnTriggerEnter", other);
        }
    }
}
