// Small working replacement for Opsive's Third Person Controller (Opsive.ThirdPersonController):
// Health starts at its inspector maximum and really lowers by each Damage; the rigidbody character
// controller is a plain component.
namespace Opsive.ThirdPersonController
{
    public partial class Health : UnityEngine.MonoBehaviour
    {
        [UnityEngine.SerializeField] protected float m_MaxHealth = 100;
        float m_CurrentHealth;

        public float CurrentHealth => m_CurrentHealth;

        protected virtual void Awake() { m_CurrentHealth = m_MaxHealth; }

        public virtual void Damage(float amount, UnityEngine.Vector3 position, UnityEngine.Vector3 force, UnityEngine.GameObject attacker)
        {
            m_CurrentHealth = UnityEngine.Mathf.Max(m_CurrentHealth - amount, 0);
        }
    }

    public partial class RigidbodyCharacterController : UnityEngine.MonoBehaviour { }
}
