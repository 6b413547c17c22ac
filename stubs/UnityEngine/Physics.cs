// Stand-in for the Unity engine's physics (UnityEngine): box and wheel colliders, ray casts against
// the boxes' world geometry, and the collision and trigger messages sent when boxes start or stop
// overlapping. Not Unity's code; written from what the project's scripts call.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal Vector3 worldCenter => transform.TransformPoint(center);
        internal Vector3 half { get { Vector3 s = Vector3.Scale(size, transform.lossyScale) / 2; return new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z)); } }

        /// <summary>Distance along the ray to where it enters this box; false when it misses or starts inside.</summary>
        internal bool Cast(Vector3 origin, Vector3 direction, out float distance)
        {
            distance = 0;
            Quaternion inv = Quaternion.Inverse(transform.rotation);
            Vector3 o = inv * (origin - worldCenter), d = inv * direction, h = half;
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                if (Mathf.Abs(d[i]) < 1e-8f)
                {
                    if (Mathf.Abs(o[i]) > h[i]) return false;
                    continue;
                }
                float t1 = (-h[i] - o[i]) / d[i], t2 = (h[i] - o[i]) / d[i];
                near = Mathf.Max(near, Mathf.Min(t1, t2));
                far = Mathf.Min(far, Mathf.Max(t1, t2));
            }
            if (near > far || near <= 0) return false;
            distance = near;
            return true;
        }

        /// <summary>The world-aligned bounds: centre and half extents.</summary>
        internal (Vector3 center, Vector3 extents) Bounds()
        {
            Quaternion r = transform.rotation;
            Vector3 h = half, ax = r * Vector3.right, ay = r * Vector3.up, az = r * Vector3.forward;
            return (worldCenter, new Vector3(
                Mathf.Abs(ax.x) * h.x + Mathf.Abs(ay.x) * h.y + Mathf.Abs(az.x) * h.z,
                Mathf.Abs(ax.y) * h.x + Mathf.Abs(ay.y) * h.y + Mathf.Abs(az.y) * h.z,
                Mathf.Abs(ax.z) * h.x + Mathf.Abs(ay.z) * h.y + Mathf.Abs(az.z) * h.z));
        }
    }

    public struct WheelHit
    {
        public Collider collider;
        public Vector3 point;
    }

    public class WheelCollider : Collider
    {
        public float radius = 0.5f;
        public float suspensionDistance = 0.3f;

        /// <summary>The ground straight below the wheel within radius plus suspension; triggers and the
        /// wheel's own vehicle are passed over.</summary>
        public bool GetGroundHit(out WheelHit hit)
        {
            hit = default(WheelHit);
            if (!Physics.Cast(transform.position, Vector3.down, radius + suspensionDistance, false, transform.root, out RaycastHit ray)) return false;
            hit.collider = ray.collider;
            hit.point = ray.point;
            return true;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public float distance;
        public Transform transform => collider != null ? collider.transform : null;
    }

    public class Collision
    {
        public Collider collider;
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
    }

    public static class Physics
    {
        static Dictionary<(BoxCollider, BoxCollider), bool> touching = new Dictionary<(BoxCollider, BoxCollider), bool>();

        /// <summary>The nearest box along the ray, triggers included; a box holding the ray's start is not hit.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) =>
            Cast(origin, direction, maxDistance, true, null, out hitInfo);

        internal static bool Cast(Vector3 origin, Vector3 direction, float maxDistance, bool triggers, Transform ignoreRoot, out RaycastHit hit)
        {
            hit = default(RaycastHit);
            direction = direction.normalized;
            float best = maxDistance;
            foreach (BoxCollider box in Boxes())
            {
                if ((box.isTrigger && !triggers) || (ignoreRoot != null && box.transform.root == ignoreRoot)) continue;
                if (box.Cast(origin, direction, out float d) && d <= best)
                {
                    best = d;
                    hit = new RaycastHit { collider = box, distance = d, point = origin + direction * d };
                }
            }
            return hit.collider != null;
        }

        static List<BoxCollider> Boxes() => new List<BoxCollider>(Engine.Active<BoxCollider>());

        static bool Overlap(BoxCollider a, BoxCollider b)
        {
            var (ca, ea) = a.Bounds();
            var (cb, eb) = b.Bounds();
            // Rotated boxes are compared by their world-aligned bounds, which enclose more than
            // the boxes themselves, so pairs can count as overlapping here where Unity, testing
            // the actual shapes, finds no contact.
            return Mathf.Abs(ca.x - cb.x) < ea.x + eb.x && Mathf.Abs(ca.y - cb.y) < ea.y + eb.y && Mathf.Abs(ca.z - cb.z) < ea.z + eb.z;
        }

        /// <summary>After FixedUpdate: OnCollisionEnter (both solid) or OnTriggerEnter (one a trigger) for
        /// boxes of different objects that start to overlap, and OnTriggerExit when they part.</summary>
        internal static void Step()
        {
            List<BoxCollider> boxes = Boxes();
            var now = new Dictionary<(BoxCollider, BoxCollider), bool>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    BoxCollider a = boxes[i], b = boxes[j];
                    // No Rigidbody is needed for these messages in this stub, whereas Unity sends
                    // collision and trigger messages only when at least one object of the pair has
                    // one.
                    if (a.transform.root == b.transform.root || !Overlap(a, b)) continue;
                    bool trigger = a.isTrigger || b.isTrigger;
                    now[(a, b)] = trigger;
                    if (touching.ContainsKey((a, b)) || touching.ContainsKey((b, a))) continue;
                    if (trigger)
                    {
                        Send(a.gameObject, "OnTriggerEnter", b);
                        Send(b.gameObject, "OnTriggerEnter", a);
                    }
                    else
                    {
                        Send(a.gameObject, "OnCollisionEnter", new Collision { collider = b });
                        Send(b.gameObject, "OnCollisionEnter", new Collision { collider = a });
                    }
                }
            foreach (var pair in touching)
            {
                var (a, b) = pair.Key;
                // Only trigger pairs get an exit message; solid pairs that part send nothing here,
                // unlike Unity's OnCollisionExit, and no Stay messages are sent for pairs that
                // keep touching.
                if (!pair.Value || now.ContainsKey((a, b)) || now.ContainsKey((b, a)) || a.destroyed || b.destroyed) continue;
                Send(a.gameObject, "OnTriggerExit", b);
                Send(b.gameObject, "OnTriggerExit", a);
            }
            touching = now;
        }

        static void Send(GameObject go, string message, object argument)
        {
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour m && m.live) Engine.Send(m, message, argument);
        }

        internal static void Clear() => touching.Clear();
    }
}
