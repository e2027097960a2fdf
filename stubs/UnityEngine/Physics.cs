// Stand-in for the engine's physics (UnityEngine): Rigidbody, colliders with box bounds, Physics.Raycast.
// The plainest that lets the scripts' contacts happen.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public partial class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public float mass { get; set; } = 1f;
        public float drag { get; set; }
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }

        /// <summary>
        /// Velocity changes at once, even when isKinematic is set; Unity applies forces at the next
        /// physics step and not to kinematic bodies.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            switch (mode)
            {
                case ForceMode.Force: velocity += force * (Time.fixedDeltaTime / mass); break;
                case ForceMode.Acceleration: velocity += force * Time.fixedDeltaTime; break;
                case ForceMode.Impulse: velocity += force / mass; break;
                case ForceMode.VelocityChange: velocity += force; break;
            }
        }
        public void AddRelativeForce(Vector3 force, ForceMode mode = ForceMode.Force) => AddForce(transform.rotation * force, mode);
    }

    public partial class Collider : Component
    {
        bool _enabled = true;
        public bool enabled { get => _enabled; set => _enabled = value; }
        public bool isTrigger { get; set; }
        /// <summary>The box, in the object's local space.</summary>
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();
    }
    public partial class BoxCollider : Collider { }
    public partial class CapsuleCollider : Collider { }
    public partial class CharacterController : Collider { }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
        /// <summary>
        /// Unity gives the attached rigidbody's transform first; this stub always gives the
        /// collider's.
        /// </summary>
        public Transform transform => collider?.transform;
    }

    public static partial class Physics
    {
    }
}
