// Stand-ins for UnityEngine's colliders, Rigidbody and physics step, written for this project. A
// box collider is an axis-aligned box around its object's position; rotation is not applied. Each
// step, every pair of enabled colliders on live objects, one a trigger and one object with a
// Rigidbody, gets OnTriggerEnter, OnTriggerStay or OnTriggerExit on both objects' scripts.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode
    {
        Acceleration
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }

        internal virtual Vector3 Size { get { return Vector3.zero; } }

        internal bool Overlaps(Collider other)
        {
            Vector3 a = transform.position, b = other.transform.position, sa = Size, sb = other.Size;
            return Mathf.Abs(a.x - b.x) * 2f < sa.x + sb.x
                && Mathf.Abs(a.y - b.y) * 2f < sa.y + sb.y
                && Mathf.Abs(a.z - b.z) * 2f < sa.z + sb.z;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;

        internal override Vector3 Size { get { return size; } }
    }

    public class Rigidbody : Component
    {
        Vector3 torque;

        public float maxAngularVelocity { get; set; } = 7f;
        public Vector3 angularVelocity { get; private set; }

        /// <summary>
        /// A torque in the body's own axes; it acts in the next physics step.
        /// </summary>
        public void AddRelativeTorque(Vector3 torque, ForceMode mode)
        {
            // The mode argument is ignored. Every torque is added as an angular acceleration,
            // which is what ForceMode.Acceleration means in Unity.
            this.torque += transform.rotation * torque;
        }

        internal void Integrate(float dt)
        {
            // No angular drag is applied, so a spin keeps its speed until new torque changes it.
            // Unity's Rigidbody has an angular drag of 0.05 by default.
            angularVelocity = Clamp(angularVelocity + torque * dt);
            torque = Vector3.zero;
            Vector3 turn = angularVelocity * (dt * Mathf.Rad2Deg);
            transform.Rotate(turn.x, turn.y, turn.z, Space.World);
        }

        Vector3 Clamp(Vector3 v)
        {
            float m = v.magnitude;
            return m > maxAngularVelocity ? v * (maxAngularVelocity / m) : v;
        }
    }

    internal static class Physics
    {
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Reset()
        {
            touching.Clear();
        }

        internal static void Step(float dt)
        {
            foreach (Rigidbody rb in Engine.Live<Rigidbody>()) rb.Integrate(dt);

            List<Collider> live = Engine.Live<Collider>().FindAll(c => c.enabled);
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            List<((Collider, Collider), string)> sends = new List<((Collider, Collider), string)>();
            // Only a Rigidbody on the collider's own object counts here. Unity also counts one on
            // a parent object.
            bool[] body = live.ConvertAll(c => c.GetComponent<Rigidbody>() != null).ToArray();
            for (int i = 0; i < live.Count; i++)
            {
                for (int j = i + 1; j < live.Count; j++)
                {
                    if (!body[i] && !body[j]) continue;
                    Collider a = live[i], b = live[j];
                    if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger)) continue;
                    if (!a.Overlaps(b)) continue;
                    now.Add((a, b));
                    sends.Add(((a, b), touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter"));
                }
            }
            foreach ((Collider, Collider) pair in touching)
            {
                Collider a = pair.Item1, b = pair.Item2;
                if (!now.Contains(pair) && Live(a) && Live(b)) sends.Add((pair, "OnTriggerExit"));
            }
            touching = now;
            foreach (((Collider a, Collider b), string message) in sends)
            {
                Send(a.gameObject, message, b);
                Send(b.gameObject, message, a);
            }
        }

        static bool Live(Collider c)
        {
            return c && c.enabled;
        }

        static void Send(GameObject go, string message, Collider other)
        {
            if (!go) return;
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed) Engine.Call(mb, message, other);
        }
    }
}
