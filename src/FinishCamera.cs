/*
 * Points the finish camera at one of two look targets every frame and narrows its field of view on
 * request. Targets are found by object name on first use and then cached. ZoomPlayer1 or
 * ZoomPlayer2 picks which target to follow and starts the zoom, and Init clears the choice so the
 * camera falls back to the first target.
 */
using UnityEngine;
using System.Collections;

public partial class FinishCamera : MonoBehaviour
{
    public float m_defaultFOV = 45.0f;
    public float m_zoomFOV = 28.0f;

    private float m_nowFov;

    private bool m_lookAtPlayer1;
    private bool m_lookAtPlayer2;
    private GameObject m_player1_ZoomObj;
    private GameObject m_player2_ZoomObj;

    //---------------------------------------
    private void Start()
    {
        // 初期化する.
        this.m_lookAtPlayer1 = false;
        this.m_lookAtPlayer2 = false;

        gameObject.GetComponent<Camera>().fieldOfView = m_defaultFOV;
        m_nowFov = gameObject.GetComponent<Camera>().fieldOfView;
    }

    //----------------------
    private void Update()
    {
        // Player 1's flag is tested first, so once it is set ZoomPlayer2 changes nothing visible
        // until Init clears both flags.
        if(this.m_lookAtPlayer1)
        {
            gameObject.transform.LookAt(GetTarget1P().transform);
        }
        else if(this.m_lookAtPlayer2)
        {
            gameObject.transform.LookAt(GetTarget2P().transform);
        }
        else// 開始直後は1Pにしとく.
        {
            gameObject.transform.LookAt(GetTarget1P().transform);
        }
    }

    // --------------------------------
    // getter.

    // 1P側に向ける
    private GameObject GetTarget1P()
    {
        if (m_player1_ZoomObj != null)
        {
            return m_player1_ZoomObj;
        }
        // GameObject.Find returns null when no object has that name, so the field stays null and
        // the search repeats on the next call.
        m_player1_ZoomObj = GameObject.Find("HipCollider_1P");
        return m_player1_ZoomObj;
    }

    // 2P側に向ける
    private GameObject GetTarget2P()
    {
        if (m_player2_ZoomObj != null)
        {
            return m_player2_ZoomObj;
        }
        m_player2_ZoomObj = GameObject.Find("FinishLookPoint");
        return m_player2_ZoomObj;
    }
    //----------------------

    // 向かせる方向を初期化.
    public void Init()
    {
        this.m_lookAtPlayer1 = false;
        this.m_lookAtPlayer2 = false;
    }

    // プレイヤー1.
    public void ZoomPlayer1()
    {
        this.m_lookAtPlayer1 = true;
        StartCoroutine(ZoomCamera());
    }

    // プレイヤー2.
    public void ZoomPlayer2()
    {
        this.m_lookAtPlayer2 = true;
        StartCoroutine(ZoomCamera());
    }

    // ズームさせる.
    private IEnumerator ZoomCamera()
    {
        // ズーム領域に入るまでループ
        while (m_zoomFOV <= m_nowFov)
        {
            // 現在のフィールドオブビューを更新.
            m_nowFov = gameObject.GetComponent<Camera>().fieldOfView;
            // 更新.
            gameObject.GetComponent<Camera>().fieldOfView -= 0.5f;// 値が大きい程遅い.

            // With 45 and 28 and a 0.5 step, the FOV is read as 28.0 and still passes the test. It
            // drops to 27.5 and then 27.0 before the loop ends, which is 36 steps in all.
            yield return new WaitForSecondsRealtime(0.01f);
        }
    }
}
