/*
 * Drives a networked finish camera that narrows its field of view from m_defaultFOV to just below
 * m_zoomFOV when ZoomPlayer or ZoomTarget is called. Start must run first: it sets the default
 * FOV, caches it in _nowFov for the zoom loop's test, and looks up the GamePlayManager4Net on the
 * object named GameManager. If a zoom starts before Start, _nowFov is still 0 and the loop ends at
 * once. The component has no synced state, so serialization writes nothing.
 */
using UnityEngine;
using UnityEngine.Networking;
using System.Collections;

namespace EvroRex
{
    public class FinishCamera4Net : NetworkBehaviour
    {
        public float m_defaultFOV = 40.0f;
        public float m_zoomFOV = 25.0f;

        private float _nowFov;

        [SerializeField]
        private bool _zoomPlayer;

        [SerializeField]
        private bool _zoomTarget;

        // ゲーム管理マネージャ.
        private GamePlayManager4Net m_gameMgr;

        //---------------------------------------
        private void Start()
        {
            // ゲームマネージャ探して紐づけ.
            this.m_gameMgr = GameObject.Find("GameManager").GetComponent<GamePlayManager4Net>();

            // 初期化する.
            this._zoomPlayer = false;
            this._zoomTarget = false;

            gameObject.GetComponent<Camera>().fieldOfView = m_defaultFOV;
            _nowFov = gameObject.GetComponent<Camera>().fieldOfView;
        }

        //----------------------
        private void Update()
        {
            if (this._zoomPlayer)
            {
            }
            else if (this._zoomTarget)
            {
            }
        }

        public void ZoomPlayer()
        {
            this._zoomPlayer = true;
            StartCoroutine(ZoomCamera());
        }

        public void ZoomTarget()
        {
            this._zoomTarget = true;
            StartCoroutine(ZoomCamera());
        }

        // ズームさせる.
        private IEnumerator ZoomCamera()
        {
            // ズーム領域に入るまでループ
            while (m_zoomFOV <= _nowFov)
            {
                // 現在のフィールドオブビューを更新.
                _nowFov= gameObject.GetComponent<Camera>().fieldOfView;
                // 更新.
                gameObject.GetComponent<Camera>().fieldOfView -= 0.2f;// 値が大きい程遅い.

                // _nowFov is sampled before each 0.2 step, so the loop stops two steps past the
                // target. With 40 and 25, the read of about 25.0 still passes and the FOV ends
                // near 24.6 after 77 steps. The wait uses real time, so the zoom also runs when
                // the time scale is zero, taking at least one frame per step.
                yield return new WaitForSecondsRealtime(0.01f);
            }
        }

        //=========================================================
        // 「UNETweaver」によって、初期処理が行われる様にする回避策.
        private void UNetVersion()
        {
        }

        public override bool OnSerialize(NetworkWriter writer, bool forceAll)
        {
            return false;
        }

        public override void OnDeserialize(NetworkReader reader, bool initialState)
        {
        }
    }
}
