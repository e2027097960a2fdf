using UnityEngine;

/// <summary>
/// Sits beside ClosetManager, which looks it up; it has no behaviour of its own.
/// </summary>
public class ObjectSwipeController : MonoBehaviour
{
}
