// Stand-in for Unity's physics: axis-aligned box colliders, triggers, a plain rigidbody, a character
// controller and raycasts against the boxes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Behaviour
    {
        public Vector3 size = new Vector3(1, 1, 1);
        public bool isTrigger;

        internal bool Overlaps(Collider o) { return Overlaps(o, transform.position); }

        /// <summary>Whether this box, were it at a, would overlap the other.</summary>
        internal bool Overlaps(Collider o, Vector3 a)
        {
            Vector3 b = o.transform.position;
            // Boxes are axis-aligned and centred on the transform, ignoring rotation. Unity's
            // BoxCollider turns with its object and has a center offset.
            return Math.Abs(a.x - b.x) * 2 < size.x + o.size.x
                && Math.Abs(a.y - b.y) * 2 < size.y + o.size.y
                && Math.Abs(a.z - b.z) * 2 < size.z + o.size.z;
        }
    }

    public class BoxCollider : Collider { }

    public class CharacterController : Collider
    {
        /// <summary>Moves along each axis in turn; a step that runs into an enabled, solid box it was
        /// not touching before is not taken, so it stops at walls and slides along them.</summary>
        public void Move(Vector3 motion)
        {
            foreach (var step in new[] { new Vector3(motion.x, 0, 0), new Vector3(0, motion.y, 0), new Vector3(0, 0, motion.z) })
            {
                Vector3 from = transform.position, to = from + step;
                if (!Blocked(from, to)) transform.position = to;
            }
        }

        bool Blocked(Vector3 from, Vector3 to)
        {
            foreach (var c in Engine.Active<Collider>())
                if (!c.isTrigger && !c.transform.IsChildOf(transform) && !transform.IsChildOf(c.transform) && Overlaps(c, to) && !Overlaps(c, from))
                    return true;
            return false;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f;
        public bool useGravity = true;
        internal bool resting;

        public void AddForce(Vector3 force) { velocity = velocity + force / mass * 0.02f; }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Collider collider;
        public Transform transform { get { return collider.transform; } }
    }

    public static class Physics
    {
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Reset() { touching.Clear(); }

        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit { distance = float.MaxValue };
            foreach (var c in Engine.Active<Collider>())
            {
                // Triggers are always skipped here. Unity's Raycast hits them by default unless
                // queriesHitTriggers is off.
                if (c.isTrigger) continue;
                float near = 0, far = maxDistance;
                Vector3 p = c.transform.position;
                float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
                float[] lo = { p.x - c.size.x / 2, p.y - c.size.y / 2, p.z - c.size.z / 2 };
                float[] hi = { p.x + c.size.x / 2, p.y + c.size.y / 2, p.z + c.size.z / 2 };
                bool miss = false;
                for (int i = 0; i < 3 && !miss; i++)
                {
                    if (Math.Abs(d[i]) < 1e-8f) { miss = o[i] < lo[i] || o[i] > hi[i]; continue; }
                    float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                    miss = near > far;
                }
                // A ray that starts inside a box hits it at distance 0 here. Unity's Raycast does
                // not report colliders that contain the origin.
                if (!miss && near < hit.distance)
                    hit = new RaycastHit { distance = near, point = ray.origin + ray.direction * near, collider = c };
            }
            return hit.collider != null;
        }

        /// <summary>Moves the rigidbodies, stops them on solid boxes and sends the trigger and
        /// collision messages of this frame.</summary>
        internal static void Simulate()
        {
            var colliders = new List<Collider>(Engine.Active<Collider>());
            foreach (var rb in Engine.Active<Rigidbody>())
            {
                if (rb.useGravity && !rb.resting) rb.velocity = rb.velocity + new Vector3(0, -9.81f * Time.deltaTime, 0);
                if (!rb.resting) rb.transform.position = rb.transform.position + rb.velocity * Time.deltaTime;
            }
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (a.transform.IsChildOf(b.transform) || b.transform.IsChildOf(a.transform) || !a.Overlaps(b)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    if (a.isTrigger || b.isTrigger)
                    {
                        a.gameObject.SendMessage("OnTriggerEnter", b, SendMessageOptions.DontRequireReceiver);
                        b.gameObject.SendMessage("OnTriggerEnter", a, SendMessageOptions.DontRequireReceiver);
                    }
                    else if (Stop(a) | Stop(b))
                    {
                        // The message carries null here, where Unity passes a Collision. Stop also
                        // halts the body outright, with no bounce or push-out.
                        a.gameObject.SendMessage("OnCollisionEnter", null, SendMessageOptions.DontRequireReceiver);
                        b.gameObject.SendMessage("OnCollisionEnter", null, SendMessageOptions.DontRequireReceiver);
                    }
                }
            foreach (var (a, b) in touching)
            {
                if (now.Contains((a, b)) || !a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy) continue;
                if (a.isTrigger || b.isTrigger)
                {
                    a.gameObject.SendMessage("OnTriggerExit", b, SendMessageOptions.DontRequireReceiver);
                    b.gameObject.SendMessage("OnTriggerExit", a, SendMessageOptions.DontRequireReceiver);
                }
                else { Wake(a); Wake(b); }
            }
            touching = now;
        }

        static bool Stop(Collider c)
        {
            var rb = c.GetComponent<Rigidbody>();
            if (rb == null) return false;
            rb.velocity = Vector3.zero;
            rb.resting = true;
            return true;
        }

        static void Wake(Collider c) { var rb = c.GetComponent<Rigidbody>(); if (rb != null) rb.resting = false; }
    }
}
