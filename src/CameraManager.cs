/*
 * Switches among a cycle of gameplay cameras and separate round-finish, left, right, game-finish
 * and award cameras; each switch method calls AllDisable before enabling one. Init re-enables the
 * gameplay camera stored in GamePlayManager.NowCameraIndex, and SwitchCamera writes its choice
 * back there. Update copies two effect flags onto the camera filter components, then re-aims
 * either Camera.main at a player object or the active gameplay camera at a default object. Zoom
 * and Wide start coroutines that step Camera.main's field of view in unscaled time.
 */
using System.Collections;
using System.Collections.Generic;
using Unity.Linq;
using UnityEngine;
using EvroRex;

public partial class CameraManager : MonoBehaviour
{
    // オブジェクト
    [SerializeField] private Camera[] m_cameras;
    /// <summary>
    /// Its local position at Init is saved in m_defPosRoundFinishCam so
    /// SetResetPositionRoundFinishCamera can put it back.
    /// </summary>
    [SerializeField] private Camera m_roundFinishCamera;
    [SerializeField] private Camera m_finishCameraLeft;
    [SerializeField] private Camera m_finishCameraRight;
    [SerializeField] private Camera m_gameFinishCamera;
    [SerializeField] private Camera m_awardCamera;
    /// <summary>
    /// The Wide_LookAt methods clear its isLookAt flag so it stops re-aiming its own camera each
    /// LateUpdate.
    /// </summary>
    [SerializeField] private CameraKeepLooking m_camLookingCenter;
    /// <summary>
    /// Aim point used whenever neither player flag is set, and by ZoomDefault.
    /// </summary>
    [SerializeField] private GameObject m_default_LookAtObj;

    // スクリプト
    private FinishCamera m_roundFinishCam;
    private FinishCamera m_finishCam_Left;
    private FinishCamera m_finishCam_Right;
    private FinishCamera m_gameFinishCam;

    // カメラ変数
    private int m_activeCameraIdx;

    // フィルター
    private bool m_showEffectFlashWhite;
    /// <summary>
    /// Along with m_showEffectFlashWhite, set by the effect coroutines and copied to the filter
    /// components' enabled state every Update.
    /// </summary>
    private bool m_showEffectBlurFocus;
    public CameraFilterPack_Drawing_Manga_FlashWhite CamFX_Drawing_Manga_FlashWhite;
    public CameraFilterPack_Blur_Focus CamFX_Blur_Focus;

    // ズーム変数
    public float m_defaultFOV = 38f;
    public float m_zoomFOV = 20f;
    /// <summary>
    /// True while ZoomCamera runs; only Zoom checks it, so overlapping zoom requests are dropped.
    /// </summary>
    private bool m_nowZooming;
    /// <summary>
    /// Last sampled field of view; the zoom loops test this value, not the live one, so each loop
    /// takes one step past its bound.
    /// </summary>
    private float m_nowFov;

    // LookAt
    private bool m_lookAtPlayer1;
    private bool m_lookAtPlayer2;
    private GameObject m_player1_LookAtObj;
    private GameObject m_player2_LookAtObj;
    private Vector3 m_defPosRoundFinishCam;

    // Use this for initialization
    void Start()
    {
        // Each finish camera object must carry a FinishCamera component, fetched once here.
        m_roundFinishCam = m_roundFinishCamera.GetComponent<FinishCamera>();
        m_finishCam_Left = m_finishCameraLeft.GetComponent<FinishCamera>();
        m_finishCam_Right = m_finishCameraRight.GetComponent<FinishCamera>();
        m_gameFinishCam = m_gameFinishCamera.GetComponent<FinishCamera>();

        Init();
    }

    // Update is called once per frame
    void Update()
    {
        if (CamFX_Drawing_Manga_FlashWhite != null)
        {
            CamFX_Drawing_Manga_FlashWhite.enabled = this.m_showEffectFlashWhite;
        }

        if (CamFX_Blur_Focus != null)
        {
            CamFX_Blur_Focus.enabled = this.m_showEffectBlurFocus;
        }

        // The 1P flag wins over 2P; both aim Camera.main, while the fallback aims the active
        // gameplay camera instead.
        if(m_lookAtPlayer1)
        {
            Camera.main.transform.LookAt(GetTarget1P().transform);
        }
        else if(m_lookAtPlayer2)
        {
            Camera.main.transform.LookAt(GetTarget2P().transform);
        }
        else
        {
            m_cameras[this.m_activeCameraIdx].transform.LookAt(m_default_LookAtObj.transform);
        }
    }

    GameObject GetTarget1P()
    {
        // Caches the object found by name; while none exists, the search repeats on every call.
        if(m_player1_LookAtObj != null)
        {
            return m_player1_LookAtObj;
        }

        m_player1_LookAtObj = GameObject.Find("HipCollider_1P");
        return m_player1_LookAtObj;
    }

    GameObject GetTarget2P()
    {
        if (m_player2_LookAtObj != null)
        {
            return m_player2_LookAtObj;
        }

        m_player2_LookAtObj = GameObject.Find("FinishLookPoint");
        return m_player2_LookAtObj;
    }

    public void Init()
    {
        m_lookAtPlayer1 = false;
        m_lookAtPlayer2 = false;

        this.AllDisable();
        // Restores the previously chosen gameplay camera; the stored index must be within
        // m_cameras.
        this.m_activeCameraIdx = GamePlayManager.NowCameraIndex;
        this.m_cameras[this.m_activeCameraIdx].enabled = true;

        // Captured here, so SetResetPositionRoundFinishCamera returns the camera to where it stood
        // at the last Init.
        m_defPosRoundFinishCam = m_roundFinishCamera.transform.localPosition;

        this.m_roundFinishCam.Init();
        this.m_finishCam_Left.Init();
        this.m_finishCam_Right.Init();
    }

    /// <summary>
    /// カメラ切り替え
    /// </summary>
    public void SwitchCamera()
    {
        this.AllDisable();
        m_activeCameraIdx++;
        // With 3 cameras, the index runs 0, 1, 2, 0.
        if (this.m_cameras.Length <= this.m_activeCameraIdx)
        {
            this.m_activeCameraIdx = 0;
        }

        // Stored back so a later Init picks the same camera.
        GamePlayManager.NowCameraIndex = this.m_activeCameraIdx;
        this.m_cameras[this.m_activeCameraIdx].enabled = true;
    }

    /// <summary>
    /// 勝負が決まった瞬間のカメラ（１Ｐが勝利した場合）
    /// </summary>
    public void GameFinishCamera_Player1()
    {
        this.AllDisable();
        this.m_gameFinishCamera.enabled = true;
        m_gameFinishCam.ZoomPlayer1();
    }

    /// <summary>
    /// ラウンド終わりカメラ
    /// </summary>
    /// <returns>The round finish camera.</returns>
    public Camera GetRoundFinishCamera()
    {
        return this.m_roundFinishCamera;
    }

    public void SetResetPositionRoundFinishCamera()
    {
        m_roundFinishCamera.transform.localPosition = m_defPosRoundFinishCam;
    }

    /// <summary>
    /// 試合終わりカメラ（フィルター無し）
    /// </summary>
    public Camera GetGameFinishCamera()
    {
        return this.m_gameFinishCamera;
    }

    /// <summary>
    /// 賞状表示用カメラ（フィルター無し）
    /// </summary>
    public Camera GetAwardCamera()
    {
        return this.m_awardCamera;
    }

    public void ShowAwardCamera()
    {
        AllDisable();
        m_awardCamera.enabled = true;
    }

    public void ZoomOffGameFinishCamera()
    {
        this.m_gameFinishCam.Init();
    }
    /// <summary>
    /// ラウンド終わりカメラ（１Ｐが勝利した場合）
    /// </summary>
    public void RoundFinishCamera_Player1()
    {
        this.AllDisable();
        this.m_roundFinishCamera.enabled = true;
        this.m_roundFinishCam.ZoomPlayer1();
    }

    /// <summary>
    /// ラウンド終わりカメラ（２Ｐが勝利した場合）
    /// </summary>
    public void RoundFinishCamera_Player2()
    {
        this.AllDisable();
        this.m_roundFinishCamera.enabled = true;
        this.m_roundFinishCam.ZoomPlayer2();
    }

    /// <summary>
    /// 勝負が決まった瞬間（１Ｐ影から）
    /// </summary>
    public void ChakusuiCamera_Left_Player1()
    {
        this.AllDisable();
        this.m_finishCameraLeft.enabled = true;
        this.m_finishCam_Left.ZoomPlayer1();
    }

    /// <summary>
    /// 勝負が決まった瞬間（１Ｐ正面から）
    /// </summary>
    public void ChakusuiCamera_Right_Player1()
    {
        this.AllDisable();
        this.m_finishCameraRight.enabled = true;
        this.m_finishCam_Right.ZoomPlayer1();
    }

    /// <summary>
    /// 勝負が決まった瞬間（２Ｐ影から）
    /// </summary>
    public void ChakusuiCamera_Left_Player2()
    {
        this.AllDisable();
        this.m_finishCameraLeft.enabled = true;
        this.m_finishCam_Left.ZoomPlayer2();
    }

    /// <summary>
    /// 勝負が決まった瞬間（２Ｐ正面から）
    /// </summary>
    public void ChakusuiCamera_Right_Player2()
    {
        this.AllDisable();
        this.m_finishCameraRight.enabled = true;
        this.m_finishCam_Right.ZoomPlayer2();
    }

    // すべてのカメラを非表示にする
    private void AllDisable()
    {
        this.m_roundFinishCamera.enabled = false;
        this.m_finishCameraLeft.enabled = false;
        this.m_finishCameraRight.enabled = false;
        this.m_gameFinishCamera.enabled = false;
        this.m_awardCamera.enabled = false;
        for (var i = 0; i < this.m_cameras.Length; i++)
        {
            this.m_cameras[i].enabled = false;
        }
    }

    /// <summary>
    /// ズーム(演出用)
    /// </summary>
    public void Zoom()
    {
        if (m_nowZooming)
        {
            return;
        }
        // Sampled first because ZoomCamera tests m_nowFov before taking its first step.
        m_nowFov = Camera.main.fieldOfView;
        this.StartCoroutine(ZoomCamera());
    }

    /// <summary>
    /// デフォルトにズーム
    /// </summary>
    public void ZoomDefault()
    {
        // Clearing both flags makes Update go back to aiming the active gameplay camera at the
        // default object.
        m_lookAtPlayer1 = false;
        m_lookAtPlayer2 = false;
        Camera.main.transform.LookAt(m_default_LookAtObj.transform);
        Camera.main.fieldOfView = m_defaultFOV;
    }

    /// <summary>
    /// デフォルトのズーム値から引く(演出用)
    /// </summary>
    public void Wide()
    {
        m_nowFov = Camera.main.fieldOfView;
        this.StartCoroutine(WideCamera());
    }

    public void Wide_LookAt1P()
    {
        m_lookAtPlayer1 = true;
        m_lookAtPlayer2 = false;
        // Stops the centre-looking camera from re-aiming each LateUpdate while Update aims
        // Camera.main at 1P.
        m_camLookingCenter.isLookAt = false;
        m_nowFov = Camera.main.fieldOfView;
        this.StartCoroutine(WideCamera());
    }

    public void Wide_LookAt2P()
    {
        m_lookAtPlayer1 = false;
        m_lookAtPlayer2 = true;
        m_camLookingCenter.isLookAt = false;
        m_nowFov = Camera.main.fieldOfView;
        this.StartCoroutine(WideCamera());
    }

    // ズーム
    IEnumerator ZoomCamera()
    {
        m_nowZooming = true;
        // With m_zoomFOV 20 and a start of 38, this takes 20 steps and ends at 18, with m_nowFov
        // at 19.
        while (m_zoomFOV <= m_nowFov)
        {
            m_nowFov = Camera.main.fieldOfView;
            Camera.main.fieldOfView -= 1f;
            // Time.timeScaleの影響を受けない遅延処理
            yield return new WaitForSecondsRealtime(0.01f);
        }
        m_nowZooming = false;
    }

    // もとの値にズーム
    IEnumerator ZoomDefaultCamera()
    {
        // Steps up by 2 while the last sampled value is at most m_defaultFOV, so m_nowFov must be
        // sampled before it starts.
        while (m_nowFov <= m_defaultFOV)
        {
            m_nowFov = Camera.main.fieldOfView;
            Camera.main.fieldOfView += 2f;
            // Time.timeScaleの影響を受けない遅延処理
            yield return new WaitForSecondsRealtime(0.01f);
        }
    }

    // ズームアウト
    IEnumerator WideCamera()
    {
        // With m_defaultFOV 38 and a start of 38, this takes 8 steps of 1.5 and ends at 50.
        while (m_nowFov <= m_defaultFOV + 10f)
        {
            m_nowFov = Camera.main.fieldOfView;
            Camera.main.fieldOfView += 1.5f;
            // Time.timeScaleの影響を受けない遅延処理
            yield return new WaitForSecondsRealtime(0.01f);
        }
    }

    /// <summary>
    /// 画面白くしてからもどす
    /// </summary>
    public void Effect_Flash()
    {
        this.StartCoroutine(ShowEffectFlashWhite(1f));
    }

    /// <summary>
    /// ブラーにしてからもどす
    /// </summary>
    public void Effect_BlurFocus()
    {
        this.StartCoroutine(ShowEffectBlurFocus(1f));
    }

    /// <summary>
    /// Does nothing if the filter is missing; otherwise holds the flag for the given time, measured
    /// in scaled time, unlike the zoom steps.
    /// </summary>
    IEnumerator ShowEffectFlashWhite(float time)
    {
        if (CamFX_Drawing_Manga_FlashWhite != null)
        {
            this.m_showEffectFlashWhite = true;
            yield return new WaitForSeconds(time);
            this.m_showEffectFlashWhite = false;
        }
    }

    IEnumerator ShowEffectBlurFocus(float time)
    {
        if (CamFX_Blur_Focus != null)
        {
            this.m_showEffectBlurFocus = true;
            yield return new WaitForSeconds(time);
            this.m_showEffectBlurFocus = false;
        }
    }
}
