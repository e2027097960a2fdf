/*
 * Drives one networked match. GameStart asks the server through a Command to check that at least
 * two Player1-tagged objects exist, and the resulting Rpc lets each client pick its local player,
 * record its starting pose and run the StartGame countdown coroutine. GameRestart resets the look
 * and camera state, then has the server send an Rpc that returns the player to that recorded pose
 * and reruns the countdown. Finish runs the result sequence on the server and then on clients,
 * with _nowFinishing keeping each side from running it twice.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

namespace EvroRex
{
    public partial class GamePlayManager4Net : NetworkBehaviour
    {
        //プレイヤーコントロールマネージャー
        [SerializeField]
        private PlayerControlManager m_playerCtrlMgr;
        /// <summary>
        /// Set in the inspector, but SetUpPlayer overwrites it with the component on the local
        /// player. StartGame and FinishGame both call it, so it must be set before either runs.
        /// </summary>
        [SerializeField]
        private EvroRexAction4Net m_Player_EvroRexAct; //プレイヤーのGIrlに付加されてるスクリプト
        //視線制御コントローラー
        private LookAtController m_lookAtCtrl;
        //カメラマネージャー
        private CameraManager4Net m_cameraMgr;
        //テキストメニュー
        [SerializeField]
        private Text m_text;
        //レベルの表示
        [SerializeField]
        private Text m_textLevel;
        //プレイ開始したかどうかとき
        [SyncVar]
        public bool NowPlaying;
        //ゲームが終了してしたかどうか
        [SyncVar]
        public bool IsGameFinish;
        // カメラのインデックス
        public static int NowCameraIndex;
        //AI必要なデータ
        public static EvroRexAI.AI_LEVEL NowAILeve = EvroRexAI.AI_LEVEL.Level1;
        //終了した動作
        private bool _nowFinishing;
        // プレイヤーの向き
        private Quaternion _PlayerQuat;
        // プレイヤーの位置
        private Vector3 _PlayerPos;
        // プレイヤーオブジェクト
        private GameObject m_PlayerObject;
        // プレイヤーの頭オブジェクト
        private GameObject m_PlayerHeadObject;
        // カウントダウンエフェクト
        [SerializeField]
        private GameObject m_effectCountDown;
        /// <summary>
        /// Holds the spawned countdown effect so DestroyEffect can remove it after the Invoke
        /// delay.
        /// </summary>
        private GameObject m_nowEffect;

        // 起動時の設定
        private void Awake()
        {
            // Found by scene object name in Awake, so the scene needs an object named
            // CameraManager carrying this component before GameStart or FinishGame use it.
            m_cameraMgr = GameObject.Find("CameraManager").GetComponent<CameraManager4Net>();
        }
        // スタート時の初期化
        private void Start()
        {
            // Play does not begin here; NowPlaying becomes true only at the end of the StartGame
            // countdown.
            NowPlaying = false;
            // ラベルにレベルを表示
            m_textLevel.text = "MultiPlay";
            m_text.text = "プレイヤー待ち受け中…";
        }
        // 毎フレームの更新
        private void Update()
        {

        }
        #region プレイヤーとヒップスモ制御
        // ゲームの終了
        public void Finish()
        {
            // The server runs the finish sequence locally, then the Rpc runs it on every client
            // that has not yet, so each shows its own result once.
            GameFinish();
            RpcGameFinishClient();
        }
        // プレイヤーオブジェクト取得
        public GameObject GetPlayerObject()
        {
            return m_PlayerObject;
        }
        //　プレイヤーの頭オブジェクト取得
        public GameObject GetPlayerHeadObject()
        {
            return m_PlayerHeadObject;
        }
        /// <summary>
        /// Resets the local camera before the network round trip that places the players.
        /// </summary>
        public void GameStart()
        {
            m_cameraMgr.Init();
            //プレイヤーを配置
            // The Command checks the players and only then sends the Rpc that sets up each side,
            // so a host runs SetUpPlayer once.
            CmdDoGameStart();
        }
        // ゲームのリスタート
        public void GameRestart()
        {
            // m_lookAtCtrl is assigned in SetUpPlayer, so a restart depends on a first start
            // having run. Init resets it locally, and CmdInit sends the reset to the server.
            m_lookAtCtrl.Init();
            m_lookAtCtrl.CmdInit();

            m_cameraMgr.Init();
            m_cameraMgr.RpcInit();

            // Marked Server, so the player check and the restart Rpc only go out where the server
            // is active.
            DoGameRestart();
        }

        [Server]
        void DoGameRestart()
        {
            // Needs at least two objects tagged "Player1"; with fewer the server only shows a
            // waiting message, and no side restarts.
            if (CheckCanStart())
            {
                RpcDoGameRestart();
            }
            else
            {
                m_text.text = "プレイヤーが揃っていません。";
            }
        }

        [ClientRpc]
        void RpcDoGameRestart()
        {
            SetUpPlayerRestart();
        }

        // プレイヤー初期化
        private void SetUpPlayerRestart()
        {
            // Both flags are cleared so the countdown begins from a stopped state.
            NowPlaying = false;
            IsGameFinish = false;
            m_text.text = "プレイ中";
            // Restores the position and rotation SetUpPlayer recorded at the first start.
            m_PlayerObject.transform.position = _PlayerPos;
            m_PlayerObject.transform.rotation = _PlayerQuat;
            StartCoroutine(StartGame());
        }

        [Command]
        void CmdDoGameStart()
        {
            // Runs on the server. With two or more tagged players it tells every client to set up;
            // otherwise only the server's label shows the waiting message.
            if (CheckCanStart())
            {
                RpcDoGameStart();
            }
            else
            {
                m_text.text = "プレイヤーが揃っていません。";
            }
        }

        [ClientRpc]
        void RpcDoGameStart()
        {
            // Each client repeats the count against its own view of the scene before setting up.
            if (CheckCanStart())
            {
                SetUpPlayer();
            }
        }
        // プレイヤーを配置する
        private void SetUpPlayer()
        {
            // Stops at the first local player controller whose Player_ID gives a non-empty object
            // name. If none matches, m_PlayerObject keeps whatever it held before.
            foreach (PlayerController pController in ClientScene.localPlayers)
            {
                if (!pController.gameObject.GetComponent<Player_ID>().GetObjectName().Equals(""))
                {
                    // 自分自身を入れる
                    m_PlayerObject = pController.gameObject;
                    break;
                }
            }
            // The head is looked up under the chosen player and handed out by GetPlayerHeadObject.
            m_PlayerHeadObject = m_PlayerObject.gameObject.FindDeep("Girl_Head", false);
            // プレイヤー格納
            m_Player_EvroRexAct = m_PlayerObject.GetComponent<EvroRexAction4Net>();
            //視線制御コンポーネント格納
            m_lookAtCtrl = m_PlayerObject.GetComponentInChildren<LookAtController>();

            Debug.Log("player => " + this.m_PlayerObject.name);
            m_text.text = "[player]" + this.m_PlayerObject.name;
            // The pose captured here is what SetUpPlayerRestart puts back on each restart.
            _PlayerPos = m_PlayerObject.gameObject.transform.position;
            _PlayerQuat = m_PlayerObject.gameObject.transform.rotation;
            StartCoroutine(StartGame());
        }

        // 開始できるかどうか
        private bool CheckCanStart()
        {
            var targets = GameObject.FindGameObjectsWithTag("Player1");
            // Only two or more matches pass: with one tagged object, 1 < 1 is false; with two, 1 <
            // 2 is true.
            return (1 < targets.Length);
        }
        #endregion
        #region 戦い開始
        /// <summary>
        /// Uses real seconds, so time scale does not stretch it. The pose is reset at 0, the
        /// countdown effect spawns at 1.0, the fighting pose starts at 2.5, and control plus
        /// NowPlaying come at 4.0.
        /// </summary>
        IEnumerator StartGame()
        {
            m_Player_EvroRexAct.CmdLookDefault();
            m_Player_EvroRexAct.Init();
            m_Player_EvroRexAct.NormalPose1();

            IsGameFinish = false;
            _nowFinishing = false;

            yield return new WaitForSecondsRealtime(1.0f);
            // カウントダウンエフェクト
            m_nowEffect = Instantiate(m_effectCountDown, gameObject.transform);
            // DestroyEffect fires 4 seconds after the spawn, at 5.0 on the timeline, and the
            // effect is removed one second after that.
            Invoke("DestroyEffect", 4.0f);

            yield return new WaitForSecondsRealtime(1.5f);
            m_Player_EvroRexAct.LaunchFightingPose();
            // 少し寄り道
            yield return new WaitForSecondsRealtime(1.5f);

            m_Player_EvroRexAct.StartControl();
            NowPlaying = true;
        }
                
        private void DestroyEffect()
        {
            // Skipped when no effect was spawned or it has already been destroyed.
            if (m_nowEffect == null) return;
            GameObject.Destroy(m_nowEffect, 1.0f);
        }
        #endregion

        #region LevelAI
        // LevelAIを変更
        public void ChangeAILeve()
        {
            // Cycles Level1 to Level2 to Level3 and back to Level1, and any other value also goes
            // to Level1. Because NowAILeve is static, every instance shares the change.
            if (NowAILeve == EvroRexAI.AI_LEVEL.Level1)
            {
                NowAILeve = EvroRexAI.AI_LEVEL.Level2;
            }
            else if (NowAILeve == EvroRexAI.AI_LEVEL.Level2)
            {
                NowAILeve = EvroRexAI.AI_LEVEL.Level3;
            }
            else
            {
                NowAILeve = EvroRexAI.AI_LEVEL.Level1;
            }
            m_textLevel.text = NowAILeve.ToString();
        }
        #endregion

        #region 戦い終了
        [Server]
        public void GameFinish()
        {
            m_text.text = "プレイ終了[Server]";
            // Set before the coroutine starts, so the ClientRpc that arrives on a host sees the
            // flag and returns.
            _nowFinishing = true;
            StartCoroutine(FinishGame());
        }

        [ClientRpc]
        public void RpcGameFinishClient()
        {
            // A host is also the server, whose GameFinish already ran.
            if (_nowFinishing) return;
            m_text.text += " プレイ終了[ClientRpc]";
            _nowFinishing = true;
            StartCoroutine(FinishGame());
        }

        /// <summary>
        /// After 0.3 real seconds, the local player's alive state picks the win or loss branch. The
        /// result is appended to the label, so it follows the earlier finish text.
        /// </summary>
        IEnumerator FinishGame()
        {
            // 少し寄り道
            yield return new WaitForSecondsRealtime(0.3f);
            // プレイヤー
            if (m_Player_EvroRexAct.IsPlayerAlive())
            {
                m_text.text += " You Win!";
                m_cameraMgr.GameFinishCamera_Player();
                m_Player_EvroRexAct.CmdLookCamera();
                m_Player_EvroRexAct.WinPose1();
            }
            else
            {
                m_text.text += " You Loose...";
                m_cameraMgr.GameFinishCamera_Player();
                m_Player_EvroRexAct.LooseMotion();
            }
        }
        #endregion
    }
}
