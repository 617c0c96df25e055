// Stand-in for Unity's physics (Rigidbody, BoxCollider, Physics, RaycastHit, Collision): plain,
// axis-aligned boxes with no rotation and no gravity. Bodies integrate forces, drag and velocity
// each physics step; rays and segments hit the nearest box; a body whose box starts to overlap
// another box calls OnCollisionEnter on both objects.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component { }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        /// <summary>
        /// Only the position moves the box: size and center are taken as world units and ignore the
        /// transform's scale and rotation, whereas Unity scales and rotates a BoxCollider with its
        /// transform.
        /// </summary>
        internal Vector3 Center { get { return transform.position + center; } }

        internal Vector3 Half { get { return size * 0.5f; } }

        internal bool Live { get { return !destroyed && gameObject.activeInHierarchy; } }

        internal bool Contains(Vector3 p)
        {
            Vector3 c = Center, h = Half;
            for (int k = 0; k < 3; k++) if (Math.Abs(p[k] - c[k]) > h[k]) return false;
            return true;
        }
    }

    public class Rigidbody : Component
    {
        public float mass = 1f;
        public float drag;
        public Vector3 velocity;
        internal Vector3 force;

        public Vector3 position { get { return transform.position; } set { transform.position = value; } }

        /// <summary>With no rotation, a relative force is the same as a world one.</summary>
        public void AddRelativeForce(Vector3 relativeForce) { force = force + relativeForce; }
    }

    public struct RaycastHit
    {
        /// <summary>
        /// Only the collider is filled in; Unity's RaycastHit also reports the point, normal and
        /// distance of the hit.
        /// </summary>
        public Collider collider;
    }

    public class Collision
    {
        public Transform transform;
        public Vector3 impulse;
    }

    public static class Physics
    {
        internal static readonly List<BoxCollider> colliders = new List<BoxCollider>();
        internal static readonly List<Rigidbody> bodies = new List<Rigidbody>();
        static HashSet<(BoxCollider, BoxCollider)> contacts = new HashSet<(BoxCollider, BoxCollider)>();

        internal static void Reset()
        {
            colliders.RemoveAll(c => c.destroyed);
            bodies.RemoveAll(b => b.destroyed);
            contacts.Clear();
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            return Cast(origin, direction.normalized, maxDistance, out hitInfo);
        }

        public static bool Linecast(Vector3 start, Vector3 end)
        {
            Vector3 d = end - start;
            return Cast(start, d.normalized, d.magnitude, out RaycastHit hit);
        }

        /// <summary>Nearest live box on the ray, skipping a box that holds the start point.</summary>
        static bool Cast(Vector3 origin, Vector3 dir, float maxDistance, out RaycastHit hitInfo)
        {
            hitInfo = default(RaycastHit);
            float best = float.MaxValue;
            foreach (BoxCollider box in colliders)
            {
                if (!box.Live || box.Contains(origin)) continue;
                Vector3 c = box.Center, h = box.Half;
                float enter = 0, exit = maxDistance;
                bool miss = false;
                for (int k = 0; k < 3 && !miss; k++)
                {
                    float lo = c[k] - h[k] - origin[k], hi = c[k] + h[k] - origin[k];
                    if (Math.Abs(dir[k]) < 1e-7f)
                    {
                        miss = lo > 0 || hi < 0;
                        continue;
                    }
                    float t1 = lo / dir[k], t2 = hi / dir[k];
                    enter = Math.Max(enter, Math.Min(t1, t2));
                    exit = Math.Min(exit, Math.Max(t1, t2));
                    miss = enter > exit;
                }
                if (miss || enter >= best) continue;
                best = enter;
                hitInfo = new RaycastHit { collider = box };
            }
            return hitInfo.collider != null;
        }

        internal static void Step(float dt)
        {
            foreach (Rigidbody body in bodies)
            {
                if (body.destroyed || !body.gameObject.activeInHierarchy) continue;
                body.velocity = (body.velocity + body.force * (dt / body.mass)) * Mathf.Clamp01(1f - body.drag * dt);
                body.force = Vector3.zero;
                body.position = body.position + body.velocity * dt;
            }
            var touching = new HashSet<(BoxCollider, BoxCollider)>();
            var entered = new List<(BoxCollider, BoxCollider, Vector3)>();
            BoxCollider[] live = colliders.Where(c => c.Live).ToArray();
            for (int i = 0; i < live.Length; i++)
            {
                for (int j = i + 1; j < live.Length; j++)
                {
                    BoxCollider a = live[i], b = live[j];
                    Rigidbody ra = a.GetComponent<Rigidbody>(), rb = b.GetComponent<Rigidbody>();
                    if (ra == null && rb == null) continue;
                    if (ra == null) { (a, b, ra, rb) = (b, a, rb, ra); }
                    Vector3 impulse;
                    if (!Touch(a, b, ra, rb, dt, out impulse)) continue;
                    touching.Add((a, b));
                    if (!contacts.Contains((a, b)) && !contacts.Contains((b, a))) entered.Add((a, b, impulse));
                }
            }
            contacts = touching;
            foreach (var (a, b, impulse) in entered)
            {
                Report(a, b, impulse);
                Report(b, a, impulse);
            }
        }

        /// <summary>
        /// Boxes that overlap on every axis collide along x or z: the axis on which they were
        /// apart before this step, else the one of least penetration. On it the bodies take a
        /// common velocity (a box without a body stops the other) and are pushed apart.
        /// </summary>
        static bool Touch(BoxCollider a, BoxCollider b, Rigidbody ra, Rigidbody rb, float dt, out Vector3 impulse)
        {
            impulse = Vector3.zero;
            Vector3 ca = a.Center, cb = b.Center, ha = a.Half, hb = b.Half;
            Vector3 before = (ca - ra.velocity * dt) - (rb == null ? cb : cb - rb.velocity * dt);
            int axis = -1;
            float least = float.MaxValue;
            bool apartBefore = false;
            for (int k = 0; k < 3; k++)
            {
                float penetration = ha[k] + hb[k] - Math.Abs(ca[k] - cb[k]);
                if (penetration < -0.01f) return false;
                // The y axis must overlap for a contact but is never chosen to resolve it, so
                // boxes are never separated or stopped vertically; Unity's solver resolves
                // contacts in any direction.
                if (k == 1) continue;
                bool apart = ha[k] + hb[k] - Math.Abs(before[k]) < 0;
                if ((apart && !apartBefore) || (apart == apartBefore && penetration < least))
                {
                    least = penetration;
                    axis = k;
                    apartBefore = apart;
                }
            }
            if (least <= 0) return true;
            float side = ca[axis] >= cb[axis] ? 1f : -1f;
            float va = ra.velocity[axis], vb = rb == null ? 0f : rb.velocity[axis];
            float reduced = rb == null ? ra.mass : ra.mass * rb.mass / (ra.mass + rb.mass);
            impulse[axis] = reduced * (va - vb);
            float shareA = rb == null ? 1f : rb.mass / (ra.mass + rb.mass);
            if ((va - vb) * side < 0)
            {
                float common = rb == null ? 0f : (ra.mass * va + rb.mass * vb) / (ra.mass + rb.mass);
                Vector3 v = ra.velocity; v[axis] = common; ra.velocity = v;
                if (rb != null) { v = rb.velocity; v[axis] = common; rb.velocity = v; }
            }
            Vector3 push = Vector3.zero;
            push[axis] = side * least;
            ra.position = ra.position + push * shareA;
            if (rb != null) rb.position = rb.position - push * (1f - shareA);
            return true;
        }

        static void Report(BoxCollider self, BoxCollider other, Vector3 impulse)
        {
            Collision collision = new Collision { transform = other.transform, impulse = impulse };
            // Only enabled scripts receive OnCollisionEnter here, whereas Unity also sends
            // collision messages to disabled MonoBehaviours.
            foreach (Component c in self.gameObject.components.ToArray())
                if (c is MonoBehaviour m && !m.destroyed && m.enabled) Engine.Call(m, "OnCollisionEnter", collision);
        }
    }
}
