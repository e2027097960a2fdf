using UnityEngine;
// サウンドデータを使う


public partial class BgmManager : MonoBehaviour
{
    [SerializeField] AudioClip m_inPlayMusic;
    [SerializeField] AudioClip m_gameClearMusic;
    [SerializeField] AudioClip m_gameOverMusic;
    [SerializeField] GameObject m_icon_On;
    [SerializeField] GameObject m_icon_Off;

    public bool autoPlay;

    // 音を再生するためのオーディオソース
    AudioSource m_audio;

    void Start()
    {
        // サウンドソースを取得
        m_audio = GetComponent<AudioSource>();

        // Applies the static flag before autoplay, so the icons and volume match the state carried
        // over from the previous scene.
        MusicControl();

        if (autoPlay)
            PlayInPlayMusic();
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, so the music is heard only while both the options' BGM setting and the
        // on/off toggle allow it.
        m_audio.volume = Common.StatusManager.IsBgmEnable && IsPlayMusic ? 1 : 0;
    }

    /// <summary>
    /// 音ONOFFボタン
    /// </summary>
    public void MusicToggle()
    {
        // IsPlayMusic is static, so the toggle is shared by every instance and survives scene
        // loads.
        IsPlayMusic = !IsPlayMusic;
        MusicControl();
    }

    /// <summary>
    /// 音のON・OFF
    /// </summary>
    void MusicControl()
    {
        if (IsPlayMusic)
            MusicON();

        else
            MusicOFF();
    }

    /// <summary>
    /// 音のON
    /// </summary>
    public void MusicON()
    {
        // Both icons are optional, and a null icon is skipped.
        if (m_icon_On != null)
            m_icon_On.SetActive(true);

        if (m_icon_Off != null)
            m_icon_Off.SetActive(false);

        IsPlayMusic = true;

        m_audio.volume = 1;
    }

    /// <summary>
    /// 音のOFF
    /// </summary>
    public void MusicOFF()
    {
        if (m_icon_On != null)
            m_icon_On.SetActive(false);

        if (m_icon_Off != null)
            m_icon_Off.SetActive(true);

        IsPlayMusic = false;

        m_audio.volume = 0;
    }

    /// <summary>
    /// クリアー
    /// </summary>
    public void MusicClear()
    {
        m_audio.clip = null;
    }

    /// <summary>
    /// プレイ曲
    /// </summary>
    public void PlayInPlayMusic()
    {
        m_audio.clip = m_inPlayMusic;
        // Each track loops until another track replaces the clip.
        m_audio.loop = true;
        m_audio.Play();
    }

    /// <summary>
    /// ゲームクリア曲
    /// </summary>
    public void PlayGameClearMusic()
    {
        m_audio.clip = m_gameClearMusic;
        m_audio.loop = true;
        m_audio.Play();
    }

    /// <summary>
    /// ゲームオーバー曲
    /// </summary>
    public void PlayGameOverMusic()
    {
        m_audio.clip = m_gameOverMusic;
        m_audio.loop = true;
        m_audio.Play();
    }

    // 音の有無
    public static bool IsPlayMusic = true;
}
