/*
 * Plays the landing clip once, on the first collision with anything not tagged "EnemyRagdoll".
 */
using UnityEngine;

public class DownTheGround : MonoBehaviour {

    [SerializeField]
    private AudioClip downTheGroundSound;
    private AudioSource m_audio;
    private bool m_isPlayingSound;

    void Start() {
        m_audio = GetComponent<AudioSource>();
    }

    void Update() {
        
    }
    
    void OnCollisionEnter(Collision collision) {
        if (m_isPlayingSound || collision.transform.tag.Equals("EnemyRagdoll")) {
            return;
        }
        m_audio.PlayOneShot(downTheGroundSound);
        // This flag is never cleared, so later collisions stay silent for the rest of this
        // instance's life.
        m_isPlayingSound = true;
    }
}
