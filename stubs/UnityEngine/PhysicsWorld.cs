// Stand-in for the engine's physics step (UnityEngine): each fixed step it moves the Rigidbodies
// (forces already added, gravity, drag), keeps solid colliders apart by their world boxes, and sends
// OnTriggerEnter/Stay/Exit and OnCollisionEnter/Stay/Exit where one side has a Rigidbody.
// The plainest that lets the scripts' contacts happen: boxes aligned to the world axes, no rotation.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    internal static class PhysicsWorld
    {
        static readonly Vector3 gravity = new Vector3(0, -9.81f, 0);
        /// <summary>Contacts of the last step: (a, b) ordered by instance id, and whether it is a trigger contact.</summary>
        static readonly Dictionary<(Collider a, Collider b), bool> contacts = new Dictionary<(Collider, Collider), bool>();

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Hook()
        {
            Engine.FixedStep += Step;
            Engine.ResetHooks += contacts.Clear;
        }

        struct Box { public Vector3 min, max; }

        /// <summary>The collider's box in world space (its local box turned and scaled, then bounded).</summary>
        static Box Bounds(Collider c)
        {
            var t = c.transform;
            var center = t.TransformPoint(c.center);
            var half = Vector3.Scale(c.size, t.lossyScale) * 0.5f;
            var ax = t.rotation * new Vector3(half.x, 0, 0);
            var ay = t.rotation * new Vector3(0, half.y, 0);
            var az = t.rotation * new Vector3(0, 0, half.z);
            var e = new Vector3(Mathf.Abs(ax.x) + Mathf.Abs(ay.x) + Mathf.Abs(az.x),
                                Mathf.Abs(ax.y) + Mathf.Abs(ay.y) + Mathf.Abs(az.y),
                                Mathf.Abs(ax.z) + Mathf.Abs(ay.z) + Mathf.Abs(az.z));
            return new Box { min = center - e, max = center + e };
        }

        static bool Overlap(Box a, Box b) =>
            a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y && a.min.z < b.max.z && b.min.z < a.max.z;

        static bool Dynamic(Rigidbody r) => r != null && !r.isKinematic;

        static void Step()
        {
            float dt = Time.fixedDeltaTime;
            var live = Engine.Live.Where(g => g.activeInHierarchy).ToList();

            foreach (var r in live.SelectMany(g => g.GetComponents<Rigidbody>()).Where(Dynamic))
            {
                var v = r.velocity;
                if (r.useGravity) v += gravity * dt;
                v *= 1f / (1f + dt * r.drag);
                r.velocity = v;
                r.transform.position += v * dt;
            }

            var colliders = live.SelectMany(g => g.GetComponents<Collider>()).Where(c => c.enabled).ToList();
            var bodies = colliders.ToDictionary(c => c, c => c.attachedRigidbody);
            var now = new Dictionary<(Collider, Collider), bool>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    Rigidbody ra = bodies[a], rb = bodies[b];
                    if ((ra == null && rb == null) || ra == rb) continue;
                    var ba = Bounds(a); var bb = Bounds(b);
                    if (!Overlap(ba, bb)) continue;
                    bool trigger = a.isTrigger || b.isTrigger;
                    if (!trigger) Separate(ra, rb, ba, bb);
                    now[a.GetInstanceID() < b.GetInstanceID() ? (a, b) : (b, a)] = trigger;
                }

            var ended = contacts.Where(kv => !now.ContainsKey(kv.Key)).ToList();
            var was = new HashSet<(Collider, Collider)>(contacts.Keys);
            contacts.Clear();
            foreach (var kv in now) contacts[kv.Key] = kv.Value;

            foreach (var kv in now) Send(kv.Key, kv.Value, was.Contains(kv.Key) ? "Stay" : "Enter");
            // A collider that was disabled, deactivated or destroyed leaves its contacts without a message.
            foreach (var kv in ended)
                if (Present(kv.Key.a) && Present(kv.Key.b)) Send(kv.Key, kv.Value, "Exit");
        }

        static bool Present(Collider c) => c && c.enabled && c.gameObject.activeInHierarchy;

        /// <summary>Pushes two solid boxes apart along the axis of least overlap and stops them moving into each other.</summary>
        static void Separate(Rigidbody ra, Rigidbody rb, Box a, Box b)
        {
            bool da = Dynamic(ra), db = Dynamic(rb);
            if (!da && !db) return;
            int axis = 0; float depth = float.MaxValue, sign = 1;
            for (int k = 0; k < 3; k++)
            {
                float push = b.max[k] - a.min[k], pull = a.max[k] - b.min[k];   // move a up / move a down
                if (push < depth) { depth = push; axis = k; sign = 1; }
                if (pull < depth) { depth = pull; axis = k; sign = -1; }
            }
            var n = new Vector3(axis == 0 ? sign : 0, axis == 1 ? sign : 0, axis == 2 ? sign : 0);   // a moves along n, b against it
            float ia = da ? 1f / ra.mass : 0, ib = db ? 1f / rb.mass : 0;
            if (da) ra.transform.position += n * (depth * ia / (ia + ib));
            if (db) rb.transform.position -= n * (depth * ib / (ia + ib));

            float va = da ? Vector3.Dot(ra.velocity, n) : 0, vb = db ? Vector3.Dot(rb.velocity, n) : 0;
            if (va - vb >= 0) return;   // already parting
            float common = da && db ? (va * ra.mass + vb * rb.mass) / (ra.mass + rb.mass) : 0;
            if (da) ra.velocity += n * (common - va);
            if (db) rb.velocity += n * (common - vb);
        }

        static void Send((Collider a, Collider b) pair, bool trigger, string phase)
        {
            Tell(pair.a, pair.b, trigger, phase);
            Tell(pair.b, pair.a, trigger, phase);
        }

        /// <summary>The message goes to the collider's object and to its Rigidbody's object.</summary>
        static void Tell(Collider self, Collider other, bool trigger, string phase)
        {
            if (!self) return;
            object arg = trigger ? (object)other : new Collision { gameObject = other.gameObject, collider = other };
            var name = (trigger ? "OnTrigger" : "OnCollision") + phase;
            var targets = new List<GameObject> { self.gameObject };
            var r = self.attachedRigidbody;
            if (r != null && r.gameObject != self.gameObject) targets.Add(r.gameObject);
            foreach (var g in targets)
                if (g && g.activeInHierarchy) Engine.Send(g, name, arg, SendMessageOptions.DontRequireReceiver);
        }
    }
}
