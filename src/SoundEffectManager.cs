/*
 * Holds one inspector-assigned clip per interface or gameplay cue and plays it on the AudioSource
 * found on the same GameObject. Each public method makes a single PlayOneShot call, so overlapping
 * calls layer instead of cutting each other off, and the source's own clip is left alone. The
 * AudioSource is cached in Awake, so these methods rely on Awake having run and on that component
 * being present.
 */
using UnityEngine;

public class SoundEffectManager : MonoBehaviour
{

    //ここからインスペクタから調整
    [SerializeField]
    private AudioClip seSelect;
    [SerializeField]
    private AudioClip seSelect2;
    [SerializeField]
    private AudioClip seCancel;
    [SerializeField]
    private AudioClip seAccept;
    [SerializeField]
    private AudioClip seAccept2;
    [SerializeField]
    private AudioClip seDeny;
    [SerializeField]
    private AudioClip seConfirm;
    [SerializeField]
    private AudioClip sePurchase;
    [SerializeField]
    private AudioClip seNotesPerfect;
    [SerializeField]
    private AudioClip seNotesSccess;
    [SerializeField]
    private AudioClip seNotesFail;
    [SerializeField]
    private AudioClip seOpenSmartPhone;
    [SerializeField]
    private AudioClip seCloseSmartPhone;
    [SerializeField]
    private AudioClip seMailTalkMens;
    [SerializeField]
    private AudioClip seMailTalkGirl;
    [SerializeField]
    private AudioClip seMailTalkGirlHappy;
    [SerializeField]
    private AudioClip seFeelSoBad;
    [SerializeField]
    private AudioClip seShowResult;
    [SerializeField]
    private AudioClip seCountUp;
    [SerializeField]
    private AudioClip seSound_A;
    [SerializeField]
    private AudioClip seLoveRateMax;
    [SerializeField]
    private AudioClip seLevelUp;
    [SerializeField]
    private AudioClip seCameraShutter;

    /// <summary>
    /// Cached in Awake, which runs before any Start in the scene, so other objects can already
    /// trigger sounds from their own Start.
    /// </summary>
    private AudioSource m_audio;

    void Awake()
    {
        m_audio = GetComponent<AudioSource>();
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void PlaySound_Select()
    {
        // The second argument scales the clip's volume relative to the source's volume; 1.0 leaves
        // it unchanged.
        m_audio.PlayOneShot(seSelect, 1.0f);
    }

    public void PlaySound_Select2()
    {
        m_audio.PlayOneShot(seSelect2, 1.0f);
    }

    public void PlaySound_Cancel()
    {
        m_audio.PlayOneShot(seCancel, 1.0f);
    }

    public void PlaySound_Accept()
    {
        m_audio.PlayOneShot(seAccept, 1.0f);
    }

    public void PlaySound_Accept2()
    {
        m_audio.PlayOneShot(seAccept2, 1.0f);
    }

    public void PlaySound_Deny()
    {
        m_audio.PlayOneShot(seDeny, 1.0f);
    }

    public void PlaySound_Confirm() {
        m_audio.PlayOneShot(seConfirm, 1.0f);
    }

    public void PlaySound_Purchase()
    {
        // Plays at 1.5, half again the scale of the 1.0 cues; the camera shutter and FeelSoBad
        // cues use the same boost.
        m_audio.PlayOneShot(sePurchase, 1.5f);
    }

    public void PlaySound_CameraShutter()
    {
        m_audio.PlayOneShot(seCameraShutter, 1.5f);
    }

    public void PlaySound_NotesCombo() {
        // PlaySound_NotesCombo plays the clip held in the seNotesPerfect field.
        m_audio.PlayOneShot(seNotesPerfect, 1.0f);
    }

    public void PlaySound_NotesSccess() {
        m_audio.PlayOneShot(seNotesSccess, 1.0f);
    }

    public void PlaySound_NotesFail() {
        m_audio.PlayOneShot(seNotesFail, 1.0f);
    }

    public void PlaySound_MailTalk_Mens() {
        m_audio.PlayOneShot(seMailTalkMens, 1.0f);
    }

    public void PlaySound_MailTalk_Girl()
    {
        m_audio.PlayOneShot(seMailTalkGirl, 1.0f);
    }

    public void PlaySound_MailTalk_GirlHappy() {
        m_audio.PlayOneShot(seMailTalkGirlHappy, 1.0f);
    }

    public void PlaySound_FeelSoBad() {
        m_audio.PlayOneShot(seFeelSoBad, 1.5f);
    }

    public void PlaySound_SmartPhoneOpen() {
        m_audio.PlayOneShot(seOpenSmartPhone, 1.0f);
    }

    public void PlaySound_SmartPhoneClose() {
        m_audio.PlayOneShot(seCloseSmartPhone, 1.0f);
    }

    public void PlaySound_ShowResult() {
        m_audio.PlayOneShot(seShowResult, 1.0f);
    }

    public void PlaySound_CountUp() {
        m_audio.PlayOneShot(seCountUp, 1.0f);
    }

    public void PlaySound_A() {
        m_audio.PlayOneShot(seSound_A, 1.0f);
    }

    public void PlaySound_LevelUp() {
        m_audio.PlayOneShot(seLevelUp, 1.0f);
    }

    public void PlaySound_LoveRateMax() {
        m_audio.PlayOneShot(seLoveRateMax, 1.0f);
    }
}
