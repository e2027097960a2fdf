/*
 * Looks up the Health, Animator and AudioSource on the same object at Start, and passes damage
 * from a given attacker into the Opsive Health component. ShowEffect turns the damage effect
 * object on and schedules HideEffect to turn it off 1.5 seconds later.
 */
using UnityEngine;
using Opsive.ThirdPersonController;

/// <summary>
/// プレイヤーのダメージ管理
/// </summary>
public partial class DamageManager : MonoBehaviour {

    [SerializeField]
    private AudioClip damegeSound;

    [SerializeField]
    private GameObject effectDamage;

    private Health m_health;

    private Animator m_anim;

    private AudioSource m_audio;

    void Start() {
        m_health = GetComponent<Health>();
        m_anim   = GetComponent<Animator>();
        m_audio  = GetComponent<AudioSource>();
    }

    void Update() {
    }

    /// <summary>
    /// Needs Start to have run first, because m_health is only assigned there.
    /// </summary>
    public void ApplyDamageToPlayer(GameObject attacker, int damage) {
        // The player's own position is the hit point; the hit carries no force.
        m_health.Damage(damage, gameObject.transform.position, Vector3.zero, attacker);
    }

    void OnTriggerEnter(Collider col) {
        if (col.tag.Equals("EnemyAttack")) {
        }
    }

    void OnCollisionEnter(Collision collision) {
    }

    private void HideEffect() {
        effectDamage.SetActive(false);
    }

    private void ShowEffect() {
        effectDamage.SetActive(true);
        Invoke ("HideEffect", 1.5f);
    }
}
