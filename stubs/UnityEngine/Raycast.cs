// Stand-in for the engine's picking (UnityEngine): Camera.ScreenPointToRay with plain perspective
// (vertical fieldOfView, the screen's aspect) and Physics.Raycast against the colliders' box bounds.
using System.Linq;

namespace UnityEngine
{
    public partial class Camera
    {
        /// <summary>A ray from the camera through a screen point (pixels, origin bottom left).</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float h = (float)System.Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float aspect = (float)Screen.width / Screen.height;
            var local = new Vector3((2f * position.x / Screen.width - 1f) * h * aspect, (2f * position.y / Screen.height - 1f) * h, 1f);
            return new Ray(transform.position, transform.rotation * local);
        }
    }

    public partial class Collider
    {
        /// <summary>Where the ray first enters this collider's box, or null.</summary>
        internal float? Enter(Ray ray)
        {
            var origin = transform.InverseTransformPoint(ray.origin);
            var dir = transform.InverseTransformPoint(ray.origin + ray.direction) - origin;
            Vector3 min = center - size * 0.5f, max = center + size * 0.5f;
            float near = 0f, far = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                if (Mathf.Abs(dir[i]) < 1e-9f)
                {
                    if (origin[i] < min[i] || origin[i] > max[i]) return null;
                    continue;
                }
                float a = (min[i] - origin[i]) / dir[i], b = (max[i] - origin[i]) / dir[i];
                near = Mathf.Max(near, Mathf.Min(a, b));
                far = Mathf.Min(far, Mathf.Max(a, b));
                if (near > far) return null;
            }
            // dir is the local image of one world unit along the ray, so near is in world units.
            return near;
        }
    }

    public static partial class Physics
    {
        /// <summary>The nearest enabled, active collider the ray enters.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float best = float.PositiveInfinity;
            foreach (var c in Engine.Live.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider>()))
            {
                if (!c.enabled || !(c.Enter(ray) is float d) || d >= best) continue;
                best = d;
                hitInfo = new RaycastHit { collider = c, point = ray.origin + ray.direction * d, distance = d };
            }
            return hitInfo.collider != null;
        }
    }
}
