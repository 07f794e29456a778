// Stand-in for the Unity engine's physics, only as far as the game needs it: colliders are boxes from the
// transform (axis-aligned), rigidbodies move by their velocity with gravity and rest on what they hit,
// contacts send OnCollisionEnter/Exit and OnTriggerEnter/Exit, rays and lines hit the boxes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode { VelocityChange }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask m) { return m.value; }
        public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
        public Vector3 GetPoint(float distance) { return origin + direction * distance; }
    }

    public struct Plane
    {
        public Vector3 normal;
        public float distance;
        public Plane(Vector3 inNormal, Vector3 inPoint) { normal = inNormal.normalized; distance = -Vector3.Dot(normal, inPoint); }
        /// <summary>Where the ray meets the plane; false (enter 0) when it runs parallel or away.</summary>
        public bool Raycast(Ray ray, out float enter)
        {
            float along = Vector3.Dot(ray.direction, normal);
            enter = 0;
            if (Math.Abs(along) < 1e-6f) return false;
            enter = -(Vector3.Dot(ray.origin, normal) + distance) / along;
            return enter > 0;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
    }

    public class Collider : Component
    {
        public bool isTrigger;
        public Vector3 center = Vector3.zero, size = Vector3.one;
        /// <summary>
        /// This looks only on the collider's own object, so a rigidbody on a parent object is not
        /// found; Unity's attachedRigidbody also returns a rigidbody on a parent.
        /// </summary>
        public Rigidbody attachedRigidbody { get { return GetComponent<Rigidbody>(); } }
        internal Vector3 Min { get { return transform.TransformPoint(center) - Extents; } }
        internal Vector3 Max { get { return transform.TransformPoint(center) + Extents; } }
        internal virtual Vector3 Size { get { return size; } }
        Vector3 Extents { get { Vector3 s = Vector3.Scale(transform.lossyScale, Size) / 2; return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)); } }
        internal bool Touches(Collider o, float margin)
        {
            Vector3 a = Min, b = Max, c = o.Min, d = o.Max;
            return a.x < d.x + margin && c.x < b.x + margin && a.y < d.y + margin && c.y < b.y + margin && a.z < d.z + margin && c.z < b.z + margin;
        }
        /// <summary>Where a ray enters the box, by the slab method; false when it misses.</summary>
        internal bool Raycast(Ray ray, float maxDistance, out float distance)
        {
            float near = 0, far = maxDistance;
            Vector3 min = Min, max = Max;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(ray.direction[i]) < 1e-8f) { if (ray.origin[i] < min[i] || ray.origin[i] > max[i]) { distance = 0; return false; } continue; }
                float t1 = (min[i] - ray.origin[i]) / ray.direction[i], t2 = (max[i] - ray.origin[i]) / ray.direction[i];
                near = Math.Max(near, Math.Min(t1, t2)); far = Math.Min(far, Math.Max(t1, t2));
            }
            distance = near;
            return near <= far;
        }
    }
    public class BoxCollider : Collider { }

    public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

    public class ControllerColliderHit
    {
        public Collider collider;
        public GameObject gameObject { get { return collider.gameObject; } }
    }

    public class CharacterController : Collider
    {
        public float height = 2, radius = 0.5f;
        public bool isGrounded { get; private set; }
        public Vector3 velocity { get; private set; }
        /// <summary>The capsule as a box: its diameter wide and deep, its height tall but never less than the diameter.</summary>
        internal override Vector3 Size { get { return new Vector3(2 * radius, Math.Max(height, 2 * radius), 2 * radius); } }

        /// <summary>Moves by the motion, stops at what it runs into, and tells the controller's scripts what it hit.</summary>
        public CollisionFlags Move(Vector3 motion)
        {
            Vector3 start = transform.position;
            transform.position += motion;
            CollisionFlags flags = CollisionFlags.None;
            foreach (Collider other in Physics.Colliders().Where(o => o.gameObject != gameObject && !o.isTrigger && Touches(o, 0)).ToArray())
            {
                Vector3 shift = Physics.PushOut(this, other);
                flags |= shift.y > 0 ? CollisionFlags.Below : shift.y < 0 ? CollisionFlags.Above : CollisionFlags.Sides;
                gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit { collider = other }, SendMessageOptions.DontRequireReceiver);
            }
            isGrounded = (flags & CollisionFlags.Below) != 0;
            velocity = Time.deltaTime > 0 ? (transform.position - start) / Time.deltaTime : Vector3.zero;
            return flags;
        }
    }

    public class Collision
    {
        public Collider collider;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity = Vector3.zero;
        public bool useGravity = true;
        /// <summary>
        /// The mode is ignored and every force is added straight to velocity, which is Unity's
        /// VelocityChange, the only mode this enum defines; mass plays no part.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode) { velocity += force; }
        public void AddRelativeForce(Vector3 force, ForceMode mode) { AddForce(transform.TransformDirection(force), mode); }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        const float contactMargin = 0.001f, friction = 3;
        static HashSet<Tuple<Collider, Collider>> contacts = new HashSet<Tuple<Collider, Collider>>();

        internal static IEnumerable<Collider> Colliders()
        {
            return PlayerLoop.AllObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider>());
        }

        /// <summary>One physics step: bodies move and rest on what they hit; contacts that begin or end are sent.</summary>
        internal static void Step()
        {
            Collider[] all = Colliders().ToArray();
            foreach (Rigidbody body in PlayerLoop.AllObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Rigidbody>()))
            {
                float dt = Time.fixedDeltaTime;
                if (body.useGravity) body.velocity += gravity * dt;
                body.transform.position += body.velocity * dt;
                foreach (Collider mine in body.GetComponents<Collider>().Where(c => !c.isTrigger))
                    foreach (Collider other in all.Where(o => o.gameObject != body.gameObject && !o.isTrigger && mine.Touches(o, 0)))
                    {
                        // The body stops against what it hit and slides on it with friction.
                        Vector3 shift = PushOut(mine, other), v = body.velocity * (1 - friction * dt);
                        for (int i = 0; i < 3; i++) if (shift[i] != 0) v[i] = 0;
                        body.velocity = v;
                    }
            }
            HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
            for (int i = 0; i < all.Length; i++)
                for (int j = i + 1; j < all.Length; j++)
                    if (all[i].gameObject != all[j].gameObject && (Moves(all[i]) || Moves(all[j])) && all[i].Touches(all[j], contactMargin))
                        now.Add(Tuple.Create(all[i], all[j]));
            foreach (Tuple<Collider, Collider> pair in now.Where(p => !contacts.Contains(p))) Contact(pair, "Enter");
            foreach (Tuple<Collider, Collider> pair in contacts.Where(p => !now.Contains(p) && !p.Item1.destroyed && !p.Item2.destroyed)) Contact(pair, "Exit");
            contacts = now;
        }

        static bool Moves(Collider c) { Rigidbody b = c.attachedRigidbody; return b != null || c.GetComponent<CharacterController>() != null; }

        /// <summary>Moves a body's box out of another along the shortest way; returns the shift.</summary>
        internal static Vector3 PushOut(Collider mine, Collider other)
        {
            Vector3 a = mine.Min, b = mine.Max, c = other.Min, d = other.Max;
            int axis = 0; float best = float.MaxValue, move = 0;
            for (int i = 0; i < 3; i++)
            {
                float up = d[i] - a[i], down = c[i] - b[i];
                float m = Math.Abs(up) < Math.Abs(down) ? up : down;
                if (Math.Abs(m) < best) { best = Math.Abs(m); axis = i; move = m; }
            }
            Vector3 shift = Vector3.zero; shift[axis] = move;
            mine.transform.position += shift;
            return shift;
        }

        static void Contact(Tuple<Collider, Collider> pair, string phase)
        {
            bool trigger = pair.Item1.isTrigger || pair.Item2.isTrigger;
            Send(pair.Item1, pair.Item2, phase, trigger);
            Send(pair.Item2, pair.Item1, phase, trigger);
        }

        static void Send(Collider to, Collider other, string phase, bool trigger)
        {
            if (trigger) to.gameObject.SendMessage("OnTrigger" + phase, other, SendMessageOptions.DontRequireReceiver);
            else to.gameObject.SendMessage("OnCollision" + phase, new Collision { collider = other }, SendMessageOptions.DontRequireReceiver);
        }

        /// <summary>
        /// The slab test starts at distance 0, so a box that holds the ray's origin is hit at
        /// distance 0; Unity's Physics.Raycast does not detect colliders the ray starts inside.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask)
        {
            hit = new RaycastHit();
            float best = float.MaxValue, d;
            foreach (Collider c in Colliders())
                if ((layerMask & (1 << c.gameObject.layer)) != 0 && c.Raycast(ray, maxDistance, out d) && d < best)
                {
                    best = d;
                    hit = new RaycastHit { collider = c, point = ray.GetPoint(d) };
                }
            return hit.collider != null;
        }
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hit, int layerMask)
        {
            return Raycast(new Ray(start, end - start), out hit, Vector3.Distance(start, end), layerMask);
        }
    }
}
