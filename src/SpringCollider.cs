/*
 * Sphere radius, drawn as a green wireframe gizmo while the object is selected.
 */
using UnityEngine;

public class SpringCollider : MonoBehaviour
{

    public float radius = 0.5f;

    void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.green;
        Gizmos.DrawWireSphere(transform.position, radius);
    }
}
