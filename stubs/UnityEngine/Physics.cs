// Stand-in for Unity's engine (UnityEngine): plain physics (no PhysX): sphere and box colliders, raycasts, sphere casts, rigidbodies moved by velocity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Plain geometry stands in for PhysX. Physics.Cast tries each collider that FindObjectsOfType
    /// returns, if it is enabled, active and on a layer in the mask, through that collider's own
    /// Cast. Raycast keeps the nearest hit, SphereCastAll keeps all of them, and Step moves each
    /// active rigidbody by its velocity times the step.
    /// </summary>
    public struct RaycastHit
    {
        Vector3 m_Point;
        Vector3 m_Normal;
        float m_Distance;
        Collider m_Collider;

        internal RaycastHit(Vector3 point, Vector3 normal, float distance, Collider collider)
        {
            m_Point = point;
            m_Normal = normal;
            m_Distance = distance;
            m_Collider = collider;
        }

        public Vector3 point { get { return m_Point; } set { m_Point = value; } }
        public Vector3 normal { get { return m_Normal; } set { m_Normal = value; } }
        public float distance { get { return m_Distance; } set { m_Distance = value; } }
        public Collider collider { get { return m_Collider; } }
        public Rigidbody rigidbody { get { return m_Collider != null ? m_Collider.attachedRigidbody : null; } }

        // The rigidbody's transform when there is one, else the collider's.
        public Transform transform
        {
            get
            {
                if (m_Collider == null)
                {
                    return null;
                }
                Rigidbody rb = rigidbody;
                return rb != null ? rb.transform : m_Collider.transform;
            }
        }
    }

    // Colliders are in world space, without scale.
    public class Collider : Component
    {
        public bool enabled = true;

        public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }

        // A sphere of the given radius swept from origin along dir (unit); radius 0 is a ray, which does
        // not hit a collider it starts inside. A sweep that overlaps at its start hits at distance 0.
        internal virtual bool Cast(Vector3 origin, Vector3 dir, float radius, float maxDistance, out RaycastHit hit)
        {
            hit = new RaycastHit();
            return false;
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;

        internal override bool Cast(Vector3 origin, Vector3 dir, float sweep, float maxDistance, out RaycastHit hit)
        {
            hit = new RaycastHit();
            Vector3 c = transform.position + transform.rotation * center;
            float r = radius + sweep;
            Vector3 oc = origin - c;
            float b = Vector3.Dot(oc, dir);
            float cc = Vector3.Dot(oc, oc) - r * r;
            if (cc <= 0f)
            {
                if (sweep <= 0f)
                {
                    return false;
                }
                // For a sweep that overlaps at its start, this stub reports the sweep origin as
                // the point; Unity gives the zero vector there.
                hit = new RaycastHit(origin, -dir, 0f, this);
                return true;
            }
            float disc = b * b - cc;
            if (disc < 0f)
            {
                return false;
            }
            float t = -b - (float)Math.Sqrt(disc);
            if (t < 0f || t > maxDistance)
            {
                return false;
            }
            Vector3 n = (origin + dir * t - c).normalized;
            hit = new RaycastHit(c + n * radius, n, t, this);
            return true;
        }
    }

    // Oriented by its transform's rotation.
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal override bool Cast(Vector3 origin, Vector3 dir, float sweep, float maxDistance, out RaycastHit hit)
        {
            hit = new RaycastHit();
            Quaternion rot = transform.rotation;
            Quaternion inv = Quaternion.Inverse(rot);
            Vector3 c = transform.position + rot * center;
            Vector3 o = inv * (origin - c);
            Vector3 d = inv * dir;
            Vector3 h = size * 0.5f;
            if (sweep <= 0f)
            {
                return RayCast(o, d, h, rot, origin, dir, maxDistance, out hit);
            }

            // The distance from the sweep's centre to the box is convex along the line: find its minimum,
            // then the first point where it drops to the sweep radius.
            if (Distance(o, h) <= sweep)
            {
                // As with the sphere, the point here is the sweep origin, where Unity reports the
                // zero vector for a sweep that starts overlapping.
                hit = new RaycastHit(origin, -dir, 0f, this);
                return true;
            }
            float end = Math.Min(maxDistance, Math.Max(0f, -Vector3.Dot(o, d)) + h.magnitude + sweep + 1f);
            float lo = 0f, hi = end;
            for (int i = 0; i < 100; i++)
            {
                float m1 = lo + (hi - lo) / 3f, m2 = hi - (hi - lo) / 3f;
                if (Distance(o + d * m1, h) <= Distance(o + d * m2, h))
                {
                    hi = m2;
                }
                else
                {
                    lo = m1;
                }
            }
            float tMin = (lo + hi) / 2f;
            if (Distance(o + d * tMin, h) > sweep)
            {
                return false;
            }
            lo = 0f;
            hi = tMin;
            for (int i = 0; i < 60; i++)
            {
                float m = (lo + hi) / 2f;
                if (Distance(o + d * m, h) > sweep)
                {
                    lo = m;
                }
                else
                {
                    hi = m;
                }
            }
            Vector3 p = o + d * hi;
            Vector3 onBox = ClampToBox(p, h);
            hit = new RaycastHit(c + rot * onBox, rot * (p - onBox).normalized, hi, this);
            return true;
        }

        bool RayCast(Vector3 o, Vector3 d, Vector3 h, Quaternion rot, Vector3 origin, Vector3 dir, float maxDistance, out RaycastHit hit)
        {
            hit = new RaycastHit();
            float tEnter = float.NegativeInfinity, tExit = float.PositiveInfinity;
            int axis = -1;
            for (int i = 0; i < 3; i++)
            {
                float oi = Get(o, i), di = Get(d, i), hi = Get(h, i);
                if (Math.Abs(di) < 1e-12f)
                {
                    if (oi < -hi || oi > hi)
                    {
                        return false;
                    }
                    continue;
                }
                float t1 = (-hi - oi) / di, t2 = (hi - oi) / di;
                if (t1 > t2)
                {
                    float s = t1;
                    t1 = t2;
                    t2 = s;
                }
                if (t1 > tEnter)
                {
                    tEnter = t1;
                    axis = i;
                }
                tExit = Math.Min(tExit, t2);
            }
            if (axis < 0 || tEnter > tExit || tEnter < 0f || tEnter > maxDistance)
            {
                return false;
            }
            Vector3 n = Vector3.zero;
            Set(ref n, axis, Get(d, axis) > 0f ? -1f : 1f);
            hit = new RaycastHit(origin + dir * tEnter, rot * n, tEnter, this);
            return true;
        }

        static float Distance(Vector3 p, Vector3 h)
        {
            return (p - ClampToBox(p, h)).magnitude;
        }

        static Vector3 ClampToBox(Vector3 p, Vector3 h)
        {
            return new Vector3(Mathf.Clamp(p.x, -h.x, h.x), Mathf.Clamp(p.y, -h.y, h.y), Mathf.Clamp(p.z, -h.z, h.z));
        }

        static float Get(Vector3 v, int i)
        {
            return i == 0 ? v.x : (i == 1 ? v.y : v.z);
        }

        static void Set(ref Vector3 v, int i, float f)
        {
            if (i == 0) v.x = f;
            else if (i == 1) v.y = f;
            else v.z = f;
        }
    }

    // No gravity and no collisions: Physics.Step moves it by its velocity.
    public class Rigidbody : Component
    {
        public float mass = 1f;
        public Vector3 velocity;

        // The continuous modes use Time.deltaTime, the step Physics.Step moves bodies by.
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            switch (mode)
            {
                case ForceMode.Force:
                    velocity += force * Time.deltaTime / mass;
                    break;
                case ForceMode.Acceleration:
                    velocity += force * Time.deltaTime;
                    break;
                case ForceMode.Impulse:
                    velocity += force / mass;
                    break;
                case ForceMode.VelocityChange:
                    velocity += force;
                    break;
            }
        }
    }

    public static class Physics
    {
        public const int IgnoreRaycastLayer = 1 << 2;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            hitInfo = new RaycastHit();
            bool found = false;
            foreach (RaycastHit h in Cast(ray.origin, ray.direction, 0f, maxDistance, layerMask))
            {
                if (!found || h.distance < hitInfo.distance)
                {
                    hitInfo = h;
                    found = true;
                }
            }
            return found;
        }

        public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            return Cast(origin, direction.normalized, radius, maxDistance, layerMask).ToArray();
        }

        static List<RaycastHit> Cast(Vector3 origin, Vector3 dir, float radius, float maxDistance, int layerMask)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                RaycastHit h;
                if (c.enabled && c.gameObject.activeInHierarchy && (layerMask & (1 << c.gameObject.layer)) != 0
                    && c.Cast(origin, dir, radius, maxDistance, out h))
                {
                    hits.Add(h);
                }
            }
            return hits;
        }

        internal static void Step(float deltaTime)
        {
            foreach (Rigidbody rb in Object.FindObjectsOfType<Rigidbody>())
            {
                if (rb.gameObject.activeInHierarchy)
                {
                    rb.transform.position += rb.velocity * deltaTime;
                }
            }
        }
    }
}
