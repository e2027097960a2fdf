using UnityEngine;
using Opsive.ThirdPersonController;

/// <summary>
/// プレイヤーのダメージ管理
/// </summary>
public partial class EnemyDamageManager : MonoBehaviour {

    [SerializeField]
    private int damage;

    [SerializeField]
    private AudioClip attackSound;

    [SerializeField]
    private GameObject hitEffect;

    private Health m_health;

    private Animator m_anim;

    private AudioSource m_audio;

    void Start() {
        // The target is looked up once by the "Player" tag, and that object must have a Health
        // component.
        m_health = GameObject.FindGameObjectWithTag("Player").GetComponent<Health>();
        m_audio  = GetComponent<AudioSource>();
    }

    void Update() {
    }

    void OnTriggerEnter(Collider col) {
        if (col.tag.Equals("Player")) {
            PlaySound();
            ShowEffect();
            // Damage happens on every trigger entry by the player, with no cooldown; this enemy is
            // the attacker, and the hit carries no force.
            m_health.Damage(damage, gameObject.transform.position, Vector3.zero, gameObject);
        }
    }

    private void HideEffect() {
        hitEffect.SetActive(false);
    }

    private void ShowEffect() {
        // Both the effect and the sound are optional, so hits work without them.
        if (hitEffect) {
            hitEffect.SetActive(true);
            Invoke ("HideEffect", 1.5f);
        }
    }

    private void PlaySound() {
        if (attackSound) {
            m_audio.PlayOneShot(attackSound, 1.0f);
        }
    }
}
