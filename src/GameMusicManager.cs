/*
 * Plays one of three clips on the object's AudioSource: the before and now-playing clips loop, and
 * the after clip plays once. When playOnAwake is set, Start begins the before clip.
 */
using UnityEngine;

public class GameMusicManager : MonoBehaviour {
    public bool playOnAwake;
    [SerializeField]
    private AudioClip beforePlayingMusic;
    [SerializeField]
    private AudioClip nowPlayingMusic;
    [SerializeField]
    private AudioClip afterPlayingMusic;
    private AudioSource _audio;


	// Use this for initialization
	private void Awake () {
        // Cached in Awake, so Play calls made from other objects' Start methods find it already
        // assigned.
        _audio = GetComponent<AudioSource>();
    }

    // Use this for initialization
    void Start () {
        if (playOnAwake) {
            PlayBeforePlayingMusic();
        }            
    }

    void Update () {
    }
	
    public void StopMusic() {
        _audio.Stop();
    }

    public void PlayBeforePlayingMusic() {
        // Only this method skips a missing clip; the other two play whatever clip is assigned.
        if (beforePlayingMusic == null) {
            return;
        }
        _audio.clip = beforePlayingMusic; 
        _audio.loop = true;
        _audio.Play();
    }

    public void PlayNowPlayingMusic() {
        _audio.clip = nowPlayingMusic; 
        _audio.loop = true;
        _audio.Play();
    }

    public void PlayAfterPlayingMusic() {
        _audio.clip = afterPlayingMusic; 
        _audio.loop = false;
        _audio.Play();
    }
}
