/*
 * Runs one stage of a ring match between player 1 and a CPU opponent, and the tournament flow
 * around it. Start picks and records the opponent, caches both fighters and their spawn
 * transforms, then GameStart and the StartGame coroutine count down and hand control to the
 * fighters. Each frame, Update watches for a ring-out through MonitoringAlive, which sets the
 * winner flags. Once the static IsGameFinish is raised, Update runs FinishGame, which awards a
 * star and branches into the next round, next stage, continue offer, loss screens or award
 * ceremony. Static fields carry the stage number, the opponents already met and the running score
 * totals across loads of this component until ClearGameStatus resets them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System.Diagnostics;

namespace EvroRex
{
/// <summary>
/// ゲーム全体のマネージャ.
/// </summary>
public partial class GamePlayManager : MonoBehaviour {

    public enum PlayerMode {
        Player1, Player2,
    };

    [SerializeField] Text m_textPlayerName;

    [SerializeField] CPUManager m_cpuMgr;

    [SerializeField] Canvas m_canvasBase; // メイン制御の
    [SerializeField] Canvas m_canvasMenu; // オープニング表示用
    [SerializeField] Canvas m_canvasPlay; // ゲームプレイ中表示用
    [SerializeField] Image m_imageFade; // フェードアウト用

    [SerializeField] AwardManager m_awardMgr;
    [SerializeField] BgmManager m_bgmMgr;
    [SerializeField] SoundEffectManager m_seMgr;
    [SerializeField] StarMarkManager m_player1_WinStarMgr;
    [SerializeField] StarMarkManager m_player2_WinStarMgr;
    [SerializeField] AudienceManager m_audienceMgr;

    [SerializeField] Text m_labelGoToAward;

    /// <summary>
    /// Result sounds: PlaySound1 plays for each revealed value, PlaySound2 for the stage rank, and
    /// the money clip whenever a prize or payment changes the balance.
    /// </summary>
    [SerializeField] AudioClip m_audioResult1, m_audioResult2, m_audioResultMoney;

    // ゲームシーン開始時に行われる表彰式用の固定カメラ
    [SerializeField] CameraKeepLooking m_camLookingCenter;

    EvroRexAction m_player1_EvroRexAct, m_player2_EvroRexAct;

    PlayerStatusManager m_player1_StatMgr, m_player2_StatMgr;
    /// <summary>
    /// Player 2's look-at controller may be missing, so every use of m_player2_LookAtCtrl is
    /// null-checked; player 1's is used without a check.
    /// </summary>
    FinalIKLookAtController m_player1_LookAtCtrl, m_player2_LookAtCtrl;
    CameraManager m_cameraMgr;
    AudioSource m_audio;
    AdvertiseManager m_adMgr;
    /// <summary>
    /// Base continue price; the charge is this times StageNo, so a continue on stage 3 costs 3000.
    /// </summary>
    static int m_moneyForContinue = 1000; // コンティニューに必要な金額

    /// <summary>
    /// Spawn position and rotation of both fighters plus the ring centre, captured once in Start
    /// before anything moves, so GameRestart and the stage-win pose can put fighters back on known
    /// spots.
    /// </summary>
    Quaternion _PlayerQuat, _Player2Quat;
    Vector3 _PlayerPos, _Player2Pos, _DohyoCenterPos;

    /// <summary>
    /// Static, so the stage survives a reload of this component; GoToNextLevel and ChangeStage
    /// raise it and ClearGameStatus returns it to 1.
    /// </summary>
    public static int StageNo = 1;
    /// <summary>
    /// Round within the current stage; Start sets it to 1 and GameRestart adds one for each further
    /// round.
    /// </summary>
    public static int RoundNo;

    // AIレベルは外部から指定も可能とするが、外部から指定されなかった場合Level1が入る
    public static EvroRexAI.AI_LEVEL NowAILevel = EvroRexAI.AI_LEVEL.Level1;

    // true:ゲーム中
    public static bool NowPlaying, NowPausing;
    /// <summary>
    /// Names of opponents already shown in this run. Start recreates the list on stage 1 or when it
    /// is null, passes it to the CPU manager when picking an opponent, and then appends the new
    /// opponent's name.
    /// </summary>
    public static List<string> lstAppearanceCPU;
    /// <summary>
    /// Running totals that ShowResultBoard adds to and the final result board reads;
    /// ClearGameStatus zeroes all three.
    /// </summary>
    public static double TotalTimeInAllGame;
    public static int TotalScoreValueInAllGame;
    public static int TotalRankInAllGame;
    /// <summary>
    /// Checked every frame by Update, which starts GameFinish while it is true and no finish is
    /// running. StartGame clears it before each round's play begins.
    /// </summary>
    public static bool IsGameFinish;
    /// <summary>
    /// Allows one continue per run: set to true when a run starts in Start, and cleared as soon as
    /// either continue option is chosen.
    /// </summary>
    public static bool CanContinue;
    public static int NowCameraIndex;

    TournamentInformation m_tournamentInfo;
    AwardManager.Ranking m_playerRank;
    /// <summary>
    /// Keeps Update from starting FinishGame more than once; set by GameFinish and SetAward,
    /// cleared in StartGame.
    /// </summary>
    bool m_nowFinishing;

    [SerializeField] Text m_textRoundInfo, m_textTimeInfo, m_textBattleInfo, m_textResult, m_textResultPrize, m_textLevel, m_textDifficulty, m_textContinueInfo, m_labelHasMoney, m_textHasMoney, m_labelHasMoneyUnit, m_textContinueAD, m_textContinueMoney, m_textContinueNo;
    [SerializeField] Text m_labelResultTime, m_textResultTime, m_textResultTimeRank, m_labelResultMaxCombo, m_textResultMaxCombo, m_labelResultTechnique, m_textResultTechniqueRank, m_labelResultTotal, m_textResultTotalValue, m_textResultTotal, m_textResultTotalClearCount;
    [SerializeField] StarMarkManager m_resultStarMgr;
    [SerializeField] Text m_textRanking;
    [SerializeField] Text m_labelLastResultTime, m_textLastResultTime, m_labelLastResultTotal, m_textLastResultTotalScoreValue, m_textLastResultTotal;
    [SerializeField] Text m_labelLastResultPrizeBase, m_labelLastResultPrizeBonus, m_labelLastResultPrizeTotal, m_textLastResultPrizeBase, m_textLastResultPrizeBonus, m_textLastResultPrizeTotal, m_labelLastResultPrizeUnit;
    [SerializeField] StarMarkManager m_lastResultStarMgr;
    /// <summary>
    /// Panels switched with SetActive, unlike the three Canvas fields above, which are switched
    /// through enabled.
    /// </summary>
    [SerializeField] GameObject m_canvasPause, m_canvasContinue, m_canvasResult, m_canvasResultAll, m_panelForLoose;
    [SerializeField] GameObject m_buttonNextRound, m_buttonNextLevel, m_buttonRetry, m_buttonBack, m_buttonHome, m_buttonGoToAward;
    [SerializeField] GameObject m_buttonContinue, m_buttonContinueYes_AD, m_buttonContinueYes_Money, m_buttonContinueNo;
    [SerializeField] GameObject m_img1st, m_img2nd, m_img3rd, m_imgNewRecordTime, m_imgNewRecordScore, m_imgGreat;
    [SerializeField] GameObject m_dohyoCenterPosition, m_lookAtStartGame1P, m_effectCountDown, m_effectCountDownPosition;
    GameObject m_Player1_Object, m_Player2_Object, m_nowEffect;

    /// <summary>
    /// Awake.
    /// </summary>
    void Awake(){
        // Looked up by object name in Awake so they are ready before Start uses them; the scene
        // must contain objects with exactly these names and components.
        m_cameraMgr = GameObject.Find("CameraManager").GetComponent<CameraManager>();
        m_tournamentInfo = GameObject.Find("TournamentInformationManager").GetComponent<TournamentInformation>();
        m_adMgr = GameObject.Find("AdvertiseManager").GetComponent<AdvertiseManager>();
    }

    /// <summary>
    /// Use this for initialization.
    /// </summary>
    void Start () {
        m_canvasPause.SetActive(false);
        m_textPlayerName.text = Common.StatusManager.GetMainCharacterName();

        // Every load of this component starts at round 1; the stage itself comes from the static
        // StageNo.
        RoundNo = 1;
        IsGameFinish = false;
        m_isWinner1P = false;
        m_isWinner2P = false;

        // The tournament is set up before NowAILevel is taken from it for the current StageNo.
        m_tournamentInfo.SetBattleStage();
        UnityEngine.Debug.Log("[Difficulty]" + m_tournamentInfo.Difficulty);
        NowAILevel = m_tournamentInfo.GetNowAILevel(StageNo);

        // 初期化
        if(null == lstAppearanceCPU || (1 == StageNo && 1 == RoundNo)){
            Common.StatusManager.nowPlayCount++;
			CanContinue = true;
            lstAppearanceCPU = new List<string>();
        }
        UnityEngine.Debug.Log("[lstAppearanceCPU]" + lstAppearanceCPU.Count + " / " + lstAppearanceCPU);
        // The CPU manager receives the AI level and the names already met; the chosen character's
        // name is then appended, so the next stage's call sees it too.
        m_cpuMgr.ShowCPU(NowAILevel, lstAppearanceCPU);
        lstAppearanceCPU.Add(m_cpuMgr.GetNowCharacterData().CharName);
        m_textDifficulty.text = m_cpuMgr.GetNowCharacterData().CharName;

        m_panelForLoose.SetActive(false);
        m_buttonGoToAward.SetActive(false);

        // Removes the fade cover over two seconds; see FadeOut for how the time becomes a playback
        // speed.
        FadeOut(2.0f);

        // A fresh stopwatch for each load, so time from earlier stages is carried only through
        // TotalTimeInAllGame.
        m_stopwatch = new Stopwatch();
        m_audio = GetComponent<AudioSource>();

        SetAudience();
        ButtonInit();

        m_textRoundInfo.text = string.Empty; // Round 1
        m_textResult.text = string.Empty; // You Win! / You Loose...
        m_textResultPrize.text = string.Empty; // Prize...
        m_textLastResultPrizeBase.text = string.Empty;
        m_textLastResultPrizeBonus.text = string.Empty;
        m_textLastResultPrizeTotal.text = string.Empty;
        m_textTimeInfo.text = string.Empty; // タイマー用

        m_img1st.SetActive (false);
        m_img2nd.SetActive (false);
        m_img3rd.SetActive (false);
        m_imgNewRecordTime.SetActive (false);
        m_imgNewRecordScore.SetActive (false);
        m_imgGreat.SetActive (false);

        // Sets the stars that IsGetAllStar checks in FinishGame: one win takes the stage in
        // Endless mode, two wins in the other modes.
        if(TournamentInformation.DifficultyType.Endless == m_tournamentInfo.Difficulty){
            m_player1_WinStarMgr.maxStarCount = 1;
            m_player2_WinStarMgr.maxStarCount = 1;
        }
        else{
            m_player1_WinStarMgr.maxStarCount = 2;
            m_player2_WinStarMgr.maxStarCount = 2;
        }
        m_player1_WinStarMgr.Init();
        m_player2_WinStarMgr.Init();

        // Fighters are found by tag; if either tag is missing, the component lookups below throw.
        m_Player1_Object = GameObject.FindGameObjectWithTag ("Player1");
        m_Player2_Object = GameObject.FindGameObjectWithTag ("Player2");

        m_player1_EvroRexAct = m_Player1_Object.GetComponentInChildren<EvroRexAction> ();
        m_player2_EvroRexAct = m_Player2_Object.GetComponentInChildren<EvroRexAction> ();

        m_player1_StatMgr = m_Player1_Object.GetComponentInChildren<PlayerStatusManager> ();
        m_player2_StatMgr = m_Player2_Object.GetComponentInChildren<PlayerStatusManager> ();

        m_player1_LookAtCtrl = m_Player1_Object.GetComponentInChildren<FinalIKLookAtController> ();
        m_player1_LookAtCtrl.Init ();
        m_player2_LookAtCtrl = m_Player2_Object.GetComponentInChildren<FinalIKLookAtController> ();
        if (null != m_player2_LookAtCtrl) {
            m_player2_LookAtCtrl.Init ();
        }

        // Captured before GameStart moves anyone; these are the spawn points that
        // SetInitPosition_Player1 and SetInitPosition_Player2 restore.
        _PlayerPos = m_Player1_Object.gameObject.transform.position;
        _PlayerQuat = m_Player1_Object.gameObject.transform.rotation;
        _Player2Pos = m_Player2_Object.gameObject.transform.position;
        _Player2Quat = m_Player2_Object.gameObject.transform.rotation;
        _DohyoCenterPos = m_dohyoCenterPosition.transform.position;

        if (m_tournamentInfo.IsFinalBattle (StageNo)) {
            m_seMgr.PlayAudienceVoiceGameStart ();
        }

        // GameStart begins the first round's countdown; SetBattleInfo then shows the match banner
        // for three seconds.
        GameStart ();

        SetBattleInfo ();

        m_textLevel.text = "STAGE " + StageNo;
    }

    /// <summary>
    /// Setting timeScale to 0 halts physics, animation and WaitForSeconds waits. The realtime waits
    /// in StartGame and the first wait in each FinishGame branch keep running during a pause.
    /// </summary>
    public void GamePause(){
        NowPausing = true;
        m_canvasPause.SetActive(true);
        Time.timeScale = 0f;
    }

    public void GameResume(){
        NowPausing = false;
        m_canvasPause.SetActive(false);
        Time.timeScale = 1f;
    }

    /// <summary>
    /// Abandons the run: the statics go back to stage 1, and timeScale is restored so a 0 left over
    /// from GamePause does not keep the game frozen.
    /// </summary>
    public void GameDropOut(){
        ClearGameStatus();
        m_canvasPause.SetActive(false);
        Time.timeScale = 1f;
    }

    /// <summary>
    /// During the countdown, player 1 looks at a fixed start marker; StartGame switches look-at off
    /// before the fighting pose.
    /// </summary>
    void LookAtGameStartingFor1P(){
        m_player1_LookAtCtrl.LookAtHead (m_lookAtStartGame1P.transform);
        m_player1_LookAtCtrl.LookAtEye (m_lookAtStartGame1P.transform);
        m_player1_LookAtCtrl.LookAtON ();
    }

    /// <summary>
    /// Aims player 1's head and eyes at the opponent; used when player 1 wins a ring-out.
    /// </summary>
    void LookAtEnemyFor1P(){
        m_player1_LookAtCtrl.LookAtHead (m_Player2_Object.transform);
        m_player1_LookAtCtrl.LookAtEye (m_Player2_Object.transform);
        m_player1_LookAtCtrl.LookAtON ();
    }

    /// <summary>
    /// Shows the Great image for two scaled seconds, so a pause stretches the wait. The null checks
    /// allow the image to be left unassigned.
    /// </summary>
    IEnumerator ShowGreat(){
        if (null != m_imgGreat) {
            m_imgGreat.SetActive (true);
        }

        yield return new WaitForSeconds (2f);

        if (null != m_imgGreat) {
            m_imgGreat.SetActive (false);
        }
    }

    /// <summary>
    /// Decides a round from ring-outs. It returns at once outside play or after a winner flag is
    /// set, so the first frame that finds a decision fixes the winner for the round.
    /// </summary>
    void MonitoringAlive(){
        if (!NowPlaying) { return; }
        if (m_isWinner1P || m_isWinner2P) { return; }

        // The first text is used when only one fighter was blown out, the second only when both
        // were blown out and the order of landing decides.
        string strOutRing1P = Common.StatusManager.LangJpn () ? " が場外リングアウト！" : " is Out of Field!";
        string strOutRing2P = Common.StatusManager.LangJpn () ? " が先に着水！" : " is Out of Field!";

        // Only player 1 blown out: the CPU wins, turns around and poses. The message is the
        // literal Player prefix plus the ring-out text.
        if (m_player1_StatMgr.OnTheBlowing() && !m_player2_StatMgr.OnTheBlowing()) {
            UnityEngine.Debug.Log ("プレイヤー1がぶっ飛び場外!");
            m_textResult.text = "Player" + strOutRing1P;
            m_isWinner2P = true;
            m_player2_EvroRexAct.LookTargetReverse ();
            m_player2_EvroRexAct.WinPose1 (false, false);
        }
        else if (!m_player1_StatMgr.OnTheBlowing() && m_player2_StatMgr.OnTheBlowing()) {
            UnityEngine.Debug.Log ("プレイヤー2がぶっ飛び場外!");
            StartCoroutine (ShowGreat ());
            m_textResult.text = m_cpuMgr.GetNowCharacterData().CharName + strOutRing1P;
            m_isWinner1P = true;
            m_player1_EvroRexAct.LookTargetReverse ();
            LookAtEnemyFor1P ();
            m_player1_EvroRexAct.WinPose1 (false, false);
        }
        else if (m_player1_StatMgr.OnTheBlowing() && m_player2_StatMgr.OnTheBlowing()) {
            UnityEngine.Debug.Log ("両プレイヤーがぶっ飛び場外!");
            if (m_player1_StatMgr.OnTheWater () && !m_player2_StatMgr.OnTheWater ()) {
                UnityEngine.Debug.Log ("プレイヤー1が先に着水!");
                m_textResult.text = "Player" + strOutRing2P;
                m_isWinner2P = true;
            }
            else {
                UnityEngine.Debug.Log ("プレイヤー2が先に着水!");
                StartCoroutine (ShowGreat ());
                m_textResult.text = m_cpuMgr.GetNowCharacterData().CharName + strOutRing2P;
                m_isWinner1P = true;
            }
        }
        else {
            if (m_player1_StatMgr.OnTheWater ()) {
                UnityEngine.Debug.Log ("プレイヤー1が先に場外!");
                m_isWinner2P = true;
                m_player2_EvroRexAct.LookTargetReverse ();
                m_player2_EvroRexAct.WinPose1 (false, false);
            }
            if (m_player2_StatMgr.OnTheWater ()) {
                UnityEngine.Debug.Log ("プレイヤー2が先に場外!");
                m_isWinner1P = true;
                m_player1_EvroRexAct.LookTargetReverse ();
                LookAtEnemyFor1P ();
                m_player1_EvroRexAct.WinPose1 (false, false);
            }
        }
    }

    // 予選 第n試合 / 本選 決勝 / 本選 準決勝
    void SetBattleInfo(){
        // The banner names the stage from StageNo: final, semi-final or the qualifying match
        // number, followed by the opponent's name after an orange VS on a second line.
        if (m_tournamentInfo.IsFinalBattle (StageNo)) {
            m_textBattleInfo.text = "本選 決勝";
        }
        else if (m_tournamentInfo.IsSemiFinalBattle (StageNo)) {
            m_textBattleInfo.text = "本選 準決勝";
        }
        else {
            m_textBattleInfo.text = "予選 第" + StageNo + "試合";
        }
        m_textBattleInfo.text += "\n <color='orange'>VS</color> " + m_cpuMgr.GetNowCharacterData().CharName;

        // Invoke calls ClearBattleInfo by its name string after three scaled seconds, so renaming
        // that method silently leaves the banner on screen.
        Invoke ("ClearBattleInfo", 3f);
    }
    void ClearBattleInfo(){
        m_textBattleInfo.text = string.Empty;
    }

    /// <summary>
    /// Playback speed is the inverse of the requested time: time 2 gives speed 0.5, so a fade clip
    /// that lasts one second at normal speed takes two. FadeIn works the same way with the other
    /// trigger, and time must not be zero.
    /// </summary>
    void FadeOut(float time){
        Animator anim = m_imageFade.GetComponent<Animator> ();
        anim.speed = 1f / time;
        anim.SetTrigger ("FadeOut");
    }

    void FadeIn(float time){
        Animator anim = m_imageFade.GetComponent<Animator> ();
        anim.speed = 1f / time;
        anim.SetTrigger ("FadeIn");
    }

    IEnumerator DoFade(float time){
        float interval = time / 100f;

        while (true) {
            yield return new WaitForSeconds (interval);
        }
    }

    // Update is called once per frame
    void Update () {
        // A finish starts once per round because m_nowFinishing blocks repeats until StartGame
        // clears it. While a finish is running, the alive check still runs each frame but returns
        // early because a winner flag is set.
        if (!m_nowFinishing && IsGameFinish) {
            GameFinish ();
        }
        else {
            // 生存チェック
            MonitoringAlive ();
        }

        // ゲーム時間のカウント
        if (m_stopwatch.IsRunning) {
            // The stopwatch runs only from StartGame's go signal until FinishGame, so the
            // on-screen timer stands still during round ends.
            m_textTimeInfo.text = GetStopWatchTime ();
        }
    }

    /// <summary>
    /// The rank comes from FinishGame or FinishGame4Loose, whichever set m_playerRank before
    /// showing the award button.
    /// </summary>
    public void GoToAward(){
        m_player1_EvroRexAct.ResumeAnimation ();
        StartCoroutine (SetAward (m_playerRank));
    }

    /// <summary>
    /// Measures wall-clock fight time, which does not depend on timeScale, so time spent in a pause
    /// is counted.
    /// </summary>
    System.Diagnostics.Stopwatch m_stopwatch;
    /// <summary>
    /// Returns early if the stopwatch is already running. Rounds after the first do not reset it,
    /// so a stage's time is the sum of all its rounds; only round 1 resets it in StartGame.
    /// </summary>
    void StartStopWatch(){
        if (m_stopwatch.IsRunning) {
            return;
        }
        m_stopwatch.Start ();
    }

    void StopStopWatch(){
        m_stopwatch.Stop ();
    }
    /// <summary>
    /// Seconds with two decimals, so 27.456 s becomes 27.46; GetScoreTime parses this string back
    /// into a number.
    /// </summary>
    string GetStopWatchTime(){
        return m_stopwatch.Elapsed.TotalSeconds.ToString("F");
    }
    double GetStopWatchTimeValue(){
        return m_stopwatch.Elapsed.TotalSeconds;
    }

    // ボタン表示**********************************************************
    void ButtonInit(){
        // Hides the round-end buttons and the continue button; FinishGame also turns the
        // next-level button on directly, without these helpers.
        m_buttonNextRound.SetActive (false);
        m_buttonNextLevel.SetActive (false);
        m_buttonRetry.SetActive (false);
        m_buttonBack.SetActive (false);
        m_buttonContinue.SetActive (false);
    }

    // 次のラウンドへ進むボタンを表示する
    void ShowButtonNextRound(){
        m_buttonNextRound.SetActive (true);
        m_buttonNextLevel.SetActive (false);
        m_buttonRetry.SetActive (false);
        m_buttonBack.SetActive (false);
    }

    // 次のレベルへ進むボタンを表示する
    void ShowButtonNextLevel(){
        m_buttonNextRound.SetActive (false);
        m_buttonNextLevel.SetActive (true);
        m_buttonRetry.SetActive (false);
        m_buttonBack.SetActive (false);
    }

    // リトライボタンを表示する
    void ShowButtonRetry(){
        // Unlike the other two helpers, this one shows Back as well as the main button.
        m_buttonNextRound.SetActive (false);
        m_buttonNextLevel.SetActive (false);
        m_buttonRetry.SetActive (true);
        m_buttonBack.SetActive (true);
    }

    /// <summary>
    /// ゲーム開始時の処理.
    /// </summary>
    public void GameStart(){
        // Winner flags are cleared first so MonitoringAlive can decide the new round.
        m_isWinner1P = false;
        m_isWinner2P = false;

        // ゲーム開始時はアングルをデフォルトに戻す
        m_cameraMgr.ZoomDefault ();

        m_player1_EvroRexAct.InitWithSetup ();
        m_player2_EvroRexAct.InitWithSetup ();

        // Player 1's look-at is set to reset after four seconds, while it faces the start marker
        // during the countdown.
        m_player1_LookAtCtrl.ResetAfterInterval (4f);
        LookAtGameStartingFor1P ();

        if (null != m_player2_LookAtCtrl) {
            m_player2_LookAtCtrl.Reset ();
            m_player2_LookAtCtrl.LookAtOFF ();
        }

        m_textRoundInfo.text = "Round " + RoundNo;
        m_textResult.text = string.Empty; // You Win! / You Loose...
        m_textResultPrize.text = string.Empty; // Prize...

        // The play HUD stays hidden until StartGame reaches the go signal.
        ButtonInit ();
        m_canvasPlay.enabled = false;
        m_canvasContinue.SetActive(false);
        m_canvasResult.SetActive (false);
        m_canvasResultAll.SetActive (false);

        m_bgmMgr.PlayInPlayMusic ();

        // StartGame runs on realtime waits, and the fighters get control only at its end.
        StartCoroutine (StartGame ());
    }

    /// <summary>
    /// 同一ステージでのゲームリトライ.
    /// </summary>
    public void GameRestart(){
        // Starts the next round of the current stage: the round number goes up, the camera and
        // both fighters return to their starting state, then GameStart runs as usual.
        RoundNo++;
        m_cameraMgr.Init ();
        SetInitPosition_Player1 ();
        SetInitPosition_Player2 ();

        GameStart ();
    }
    /// <summary>
    /// These move a fighter to the ring centre without changing its rotation; FinishGame uses them
    /// for the winner of a stage or the CPU's winning round.
    /// </summary>
    void SetDohyoCenterPosition_Player1(){
        m_Player1_Object.transform.position = _DohyoCenterPos;
    }
    void SetDohyoCenterPosition_Player2(){
        m_Player2_Object.transform.position = _DohyoCenterPos;
    }
    void SetInitPosition_Player1(){
        m_Player1_Object.transform.position = _PlayerPos;
        m_Player1_Object.transform.rotation = _PlayerQuat;
    }
    void SetInitPosition_Player2(){
        m_Player2_Object.transform.position = _Player2Pos;
        m_Player2_Object.transform.rotation = _Player2Quat;
    }

    /// <summary>
    /// Countdown on realtime waits: 0.5 s of voice, 1.5 s for the effect, 1.5 s in fighting pose,
    /// then 2 s on round 1 or 1 s later. Control therefore starts after 5.5 s or 4.5 s.
    /// </summary>
    IEnumerator StartGame(){
        m_player1_EvroRexAct.BattleStartVoice ();
        m_player1_EvroRexAct.ExpressionBattleStarting ();
        yield return new WaitForSecondsRealtime (0.5f);

        // Uses Unity's object null check: a new countdown effect is created only when none exists,
        // and DestroyEffect, invoked by name four seconds later, removes it after a further
        // second.
        if (!m_nowEffect) {
            m_nowEffect = Instantiate (m_effectCountDown, m_effectCountDownPosition.transform);
        }
        Invoke ("DestroyEffect", 4);
        yield return new WaitForSecondsRealtime (1.5f);

        m_player1_LookAtCtrl.LookAtOFF ();
        m_player1_EvroRexAct.LaunchFightingPose ();
        m_player2_EvroRexAct.LaunchFightingPose ();
        m_player1_EvroRexAct.ExpressionBattle ();
        yield return new WaitForSecondsRealtime (1.5f);

        // ここから正式な開始！
        m_camLookingCenter.isLookAt = true;
        m_cameraMgr.ZoomDefault ();

        m_player1_EvroRexAct.NormalPose1 ();
        m_player2_EvroRexAct.NormalPose1 ();

        m_player1_EvroRexAct.ExpressionBattle ();

        m_player1_EvroRexAct.ClearComboCount ();
        m_player2_EvroRexAct.ClearComboCount ();
        // The last round's IsGameFinish is cleared before the finishing flag. Otherwise Update
        // would start GameFinish again during the countdown.
        IsGameFinish = false;
        m_nowFinishing = false;

        // ラウンド一巡目だったらゆっくり始める
        if (1 == RoundNo) {
            // Only round 1 resets the stopwatch, so later rounds keep adding to the stage time.
            m_stopwatch.Reset ();
            yield return new WaitForSecondsRealtime (1.0f);
        }
        yield return new WaitForSecondsRealtime (1.0f);

        // ゲーム開始
        NowPlaying = true;
        m_cameraMgr.SetResetPositionRoundFinishCamera ();
        m_player1_EvroRexAct.StartControl ();
        m_player2_EvroRexAct.StartControl ();
        m_canvasPlay.enabled = true;
        StartStopWatch ();
    }

    /// <summary>
    /// Only raises the static stage number; nothing else changes until Start runs again and reads
    /// it.
    /// </summary>
    public void GoToNextLevel(){
        StageNo++;
    }

    /// <summary>
    /// ゲームの進行状況をクリアする
    /// </summary>
    public void ClearGameStatus(){
        // ゲームの進行状況をリセット
        StageNo = 1;
        RoundNo = 1;
        NowPlaying = false;
        NowPausing = false;
        // Run totals are zeroed so the next final result board starts fresh. The opponent list and
        // CanContinue are left alone; Start renews them on stage 1.
        TotalRankInAllGame = 0;
        TotalScoreValueInAllGame = 0;
        TotalTimeInAllGame = 0.0d;
        NowAILevel = EvroRexAI.AI_LEVEL.Level1;
        m_textLevel.text = "STAGE " + StageNo;
    }


    //瞬間移動とかのエフェクトを消す用
    void DestroyEffect(){
        // Does nothing when the effect is already gone; otherwise it is destroyed after a
        // one-second delay.
        if (!m_nowEffect) {
            return;
        }
        Destroy (m_nowEffect, 1);
    }


    // AIレベル変更
    public void ChangeAILevel(){
        // Cycles Level1 through Level5 and back; any other level, such as the named character
        // levels, restarts at Level1. The label then shows the enum name.
        switch (NowAILevel) {
        case EvroRexAI.AI_LEVEL.Level1: NowAILevel = EvroRexAI.AI_LEVEL.Level2; break;
        case EvroRexAI.AI_LEVEL.Level2: NowAILevel = EvroRexAI.AI_LEVEL.Level3; break;
        case EvroRexAI.AI_LEVEL.Level3: NowAILevel = EvroRexAI.AI_LEVEL.Level4; break;
        case EvroRexAI.AI_LEVEL.Level4: NowAILevel = EvroRexAI.AI_LEVEL.Level5; break;
        default:                        NowAILevel = EvroRexAI.AI_LEVEL.Level1; break;
        }
        m_textLevel.text = NowAILevel.ToString ();
    }
    // AIステージ変更
    public void ChangeStage(){
        // Wraps after 10: 10 becomes 11, which is turned back into 1.
        StageNo++;
        StageNo = 10 < StageNo ? 1 : StageNo;
        m_textLevel.text = "STAGE " + StageNo;
    }

    // ゲーム終了時
    public void GameFinish(){
        // The flag is set first so Update, which runs every frame, cannot start a second
        // FinishGame before this coroutine ends.
        m_nowFinishing = true;
        StartCoroutine (FinishGame ());
    }

    /// <summary>
    /// Round-end sequence. If player 1 won, player 1 gets a star: completing the stars wins the
    /// stage, otherwise the next round is offered. Every other case counts as a CPU round,
    /// including a finish started while neither winner flag is set.
    /// </summary>
    IEnumerator FinishGame(){
        if (Common.StatusManager.LangJpn ()) {
            m_labelGoToAward.text = "表彰式";
        }

        // Stopping here freezes the stage time that ShowResultBoard reads; the next round resumes
        // from this value.
        StopStopWatch ();
        m_canvasPlay.enabled = false;
        if (m_isWinner1P) {
            m_player1_EvroRexAct.ResetPositionY ();
            SetChakusuiCameraPlayer2 ();
            m_player1_EvroRexAct.LookTargetReverse ();
            // A realtime wait, so the landing camera plays even with timeScale at 0; the waits
            // after it are scaled.
            yield return new WaitForSecondsRealtime (1.5f);
            m_textResult.text = "You Win!";
            m_player1_WinStarMgr.IncreaseStar ();

            m_player1_EvroRexAct.LookCamera ();
            yield return new WaitForSeconds (0.3f);

            // Stage won: the fighter moves to the ring centre and poses once, the UI is hidden and
            // the finish camera takes over before the result board.
            if (m_player1_WinStarMgr.IsGetAllStar ()) {
                SetDohyoCenterPosition_Player1 ();
                m_seMgr.PlayWin ();
                yield return new WaitForSeconds (0.1f);
                m_player1_LookAtCtrl.LookAtON ();
                m_player1_LookAtCtrl.LookAtHead (m_cameraMgr.GetGameFinishCamera().transform);
                m_player1_LookAtCtrl.LookAtEye (m_cameraMgr.GetGameFinishCamera().transform);

                m_player1_EvroRexAct.WinPose1 (true, true); // ここで決めのポーズを一度だけ行う
                m_cameraMgr.ZoomOffGameFinishCamera ();
                yield return new WaitForSeconds (0.5f);
                HideAllCanvas ();
                m_cameraMgr.GameFinishCamera_Player1 ();

                m_seMgr.PlayAudienceVoiceBig ();
                yield return new WaitForSeconds (0.4f);
                m_player1_EvroRexAct.ExpressionRandomPositive ();
                yield return new WaitForSeconds (0.6f);

                CameraFilterPack_Drawing_Paper3 filter = m_cameraMgr.GetGameFinishCamera().GetComponent<CameraFilterPack_Drawing_Paper3> ();
                yield return new WaitForSeconds (0.5f);
                yield return new WaitForSeconds (0.75f);

                // 受賞結果表示
                if (TournamentInformation.DifficultyType.Endless == m_tournamentInfo.Difficulty) {
                    yield return StartCoroutine (ShowResultBoardForEndless ());
                }
                else {
                    yield return new WaitForSeconds (0.5f);
                    yield return StartCoroutine (ShowResultBoard ());
                }

                yield return new WaitForSeconds (1.5f);
                // After the final, the champion is sent to the award ceremony; earlier stages lead
                // to the next-level button.
                if (m_tournamentInfo.IsFinalBattle (StageNo)) {
                    m_playerRank = AwardManager.Ranking.First;
                    m_textResult.text = "You are Champion!!";
                    m_buttonGoToAward.SetActive (true);
                }
                else {
                    m_textResult.text = "Next Battle!";
                    m_buttonNextLevel.SetActive (true);
                }
            }
            else {
                // Round won but not the stage: look-at first aims at the finish camera, then after
                // half a second switches to the round-finish camera that the tween is moving.
                m_player1_LookAtCtrl.LookAtHead (m_cameraMgr.GetGameFinishCamera().transform);
                m_player1_LookAtCtrl.LookAtEye (m_cameraMgr.GetGameFinishCamera().transform);
                m_player1_LookAtCtrl.LookAtON ();
                m_player1_EvroRexAct.WinPose1 (true, true);   // ここで決めのポーズを一度だけ行う
                m_cameraMgr.RoundFinishCamera_Player1 ();
                DoCameraTweenRoundFinish ();
                m_seMgr.PlayAudienceVoiceSmall ();
                yield return new WaitForSeconds (0.5f);
                m_player1_LookAtCtrl.LookAtHead (m_cameraMgr.GetRoundFinishCamera().transform);
                m_player1_LookAtCtrl.LookAtEye (m_cameraMgr.GetRoundFinishCamera().transform);
                m_player1_LookAtCtrl.LookAtON ();
                ShowButtonNextRound ();
            }
        }
        else {
            // CPU round: the landing camera follows player 1 and the CPU is moved to the ring
            // centre.
            SetChakusuiCameraPlayer1 ();
            SetDohyoCenterPosition_Player2 ();
            m_player2_EvroRexAct.LookTargetReverse ();
            yield return new WaitForSecondsRealtime (1.5f);
            m_seMgr.PlayAudienceVoiceSmall ();
            m_textResult.text = "You Loose...";
            m_player2_WinStarMgr.IncreaseStar ();

            m_cameraMgr.RoundFinishCamera_Player2 ();
            DoCameraTweenRoundFinish ();

            m_player2_EvroRexAct.LookCamera ();
            if (null != m_player2_LookAtCtrl) {
                m_player2_LookAtCtrl.LookAtHead (m_cameraMgr.GetRoundFinishCamera().transform);
                m_player2_LookAtCtrl.LookAtON ();
            }
            
            m_player2_EvroRexAct.WinPose1 (true, true);         // ここで決めのポーズを一度だけ行う

            // The CPU has all its stars, so the stage is lost. A continue is offered only while
            // this run's continue is unused and neither StageNo nor RoundNo is 1; otherwise the
            // loss sequence runs at once.
            if (m_player2_WinStarMgr.IsGetAllStar ()) {
                // コンティニュー
                if( CanContinue && 1 != StageNo && 1 != RoundNo ){
                    ShowContinueCanvas ();
                }
                else{
                    StartCoroutine (FinishGame4Loose ());
                }
            }
            else {
                ShowButtonNextRound ();
            }
        }
        // Three seconds later the menu canvas comes back for every result except a stage win by
        // player 1.
        if (!m_player1_WinStarMgr.IsGetAllStar ()) {
            yield return new WaitForSeconds (3f);
            m_canvasMenu.enabled = true;
        }
    }

    /// <summary>
    /// Stage-loss outcome. Losing the final gives second place and losing the semi-final gives
    /// third, both ending at the award button. Losing an earlier stage pays that stage's
    /// consolation prize, ends the run and offers Retry and Back.
    /// </summary>
    IEnumerator FinishGame4Loose(){
        if (null != m_player2_LookAtCtrl) {
            m_player2_LookAtCtrl.LookAtHead (m_cameraMgr.GetRoundFinishCamera().transform);
            m_player2_LookAtCtrl.LookAtEye (m_cameraMgr.GetRoundFinishCamera().transform);
        }
        if(m_tournamentInfo.IsFinalBattle (StageNo)){
            HideAllCanvas ();
            m_playerRank = AwardManager.Ranking.Second;
            if (Common.StatusManager.LangJpn ()) {
                m_textResult.text = "２位に入賞!!!";
            } else {
                m_textResult.text = "You are 2nd!!!";
            }

            yield return new WaitForSeconds (1.5f);
            yield return StartCoroutine (ShowResultBoard ());
            yield return new WaitForSeconds (1.5f);
            m_buttonGoToAward.SetActive (true);

        }
        else if (m_tournamentInfo.IsSemiFinalBattle (StageNo)) {
            HideAllCanvas ();
            m_playerRank = AwardManager.Ranking.Third;
            if (Common.StatusManager.LangJpn ()) {
                m_textResult.text = "３位に入賞!!";
            } else {
                m_textResult.text = "You are 3rd!!";
            }

            yield return new WaitForSeconds (1.5f);
            yield return StartCoroutine (ShowResultBoard ());
            yield return new WaitForSeconds (1.5f);
            m_buttonGoToAward.SetActive (true);
        }
        else {
            m_panelForLoose.SetActive (true);

            m_seMgr.PlayLoose ();
            m_bgmMgr.PlayGameOverMusic ();
            yield return new WaitForSeconds (1.5f);

            if (Common.StatusManager.LangJpn ()) {
                m_textResult.text = "予選敗退...";
                yield return new WaitForSeconds (1f);
                m_textResultPrize.text = "参加賞  ";
            } else {
                m_textResult.text = "Lost in the tournament...";
                yield return new WaitForSeconds (1f);
                m_textResultPrize.text = "Get prize  ";
            }
            yield return new WaitForSeconds (0.5f);

            // The prize is credited at once; ClearGameStatus then resets the run, so Retry starts
            // again from stage 1.
            int defaultPrize = m_tournamentInfo.GetPrizeLoose (StageNo);
            m_textResultPrize.text += defaultPrize.ToString ("#,##0") + " money";
            Common.StatusManager.IncreaseMoney (defaultPrize);

            yield return new WaitForSeconds (0.2f);
            PlaySoundMoney ();

            ClearGameStatus ();

            yield return new WaitForSeconds (0.5f);
            ShowButtonRetry ();
        }
    }

    // ゲーム終了のカメラワーク
    void DoCameraTweenRoundFinish(){
        // Plays the iTween event found by name on the round-finish camera; that camera object must
        // carry an event with exactly this name.
        iTweenEvent.GetEvent (m_cameraMgr.GetRoundFinishCamera().gameObject, "MoveCameraOnRoundFinish").Play ();
    }

    // UIを消す
    void HideAllCanvas(){
        m_canvasBase.enabled = false;
        m_canvasMenu.enabled = false;
        m_canvasPlay.enabled = false;
        m_canvasResult.SetActive (false);
        m_canvasResultAll.SetActive (false);
        m_canvasContinue.SetActive (false);
    }

    // コンティニュー用Canvasを表示
    void ShowContinueCanvas(){
        // Fills the continue panel in Japanese or English and shows the current money. The price
        // shown is m_moneyForContinue times StageNo, the same amount that ContinueYes_Money
        // charges.
        m_labelHasMoney.text = Common.StatusManager.LangJpn() ? "[所持金]" : "[HasMoney]";
        m_labelHasMoneyUnit.text = "money";
        m_textHasMoney.text = Common.StatusManager.GetMoney().ToString("#,##0");
        m_textContinueInfo.text = Common.StatusManager.LangJpn() ? "どの方法で\nコンティニューしますか？" : "Do you want continue?";
        m_textContinueAD.text = Common.StatusManager.LangJpn() ? "動画を視聴" : "Watch Ad";
        m_textContinueMoney.text = Common.StatusManager.LangJpn() ? (m_moneyForContinue*GamePlayManager.StageNo).ToString("#,##0") + " money" : (m_moneyForContinue*GamePlayManager.StageNo).ToString("#,##0") + " money";
        m_textContinueNo.text = Common.StatusManager.LangJpn() ? "コンティニューしない" : "No thank you.";
        m_canvasContinue.SetActive(true);
    }
    public void ContinueYes_AD(){
        // CanContinue is cleared before the ad result is known, so a skipped or failed ad still
        // uses up this run's continue.
        CanContinue = false;
        m_adMgr.ShowRewardAD (HandleShowResultContinue);
    }
    public void ContinueYes_Money(){
        // The continue is used up even when the money check fails. Example: stage 4 costs 4000;
        // with 3500 in hand, the error sound plays and the price label changes to a
        // not-enough-money message.
        CanContinue = false;
        if( m_moneyForContinue * StageNo <= Common.StatusManager.GetMoney() ){
            Common.StatusManager.DecreaseMoney( m_moneyForContinue * StageNo );
            PlaySoundMoney();
            ShowContinueButton();
            m_textContinueAD.text = string.Empty;
            m_textHasMoney.text = Common.StatusManager.GetMoney().ToString("#,##0");
        }
        else{
            m_seMgr.PlayError();
            m_textContinueMoney.text = Common.StatusManager.LangJpn() ? "moneyが足りません。" : "You have not enough money.";
        }
    }
    /// <summary>
    /// Ad callback: only a finished ad grants the continue. Skipped and failed ads are only logged,
    /// and the panel stays as it was.
    /// </summary>
    void HandleShowResultContinue (ShowResult result){
        switch (result) {
        case ShowResult.Finished:
            UnityEngine.Debug.Log ("The ad was successfully shown.");
            m_textContinueMoney.text = string.Empty;
            ShowContinueButton ();
            break;
        case ShowResult.Skipped:
            UnityEngine.Debug.Log ("The ad was skipped before reaching the end.");
            break;
        case ShowResult.Failed:
            UnityEngine.Debug.LogError ("The ad failed to be shown.");
            break;
        }
    }
    /// <summary>
    /// Replaces the three choice buttons with the single continue button and a confirmation text.
    /// </summary>
    void ShowContinueButton(){
        m_textContinueNo.text = string.Empty;
        m_textContinueInfo.text = Common.StatusManager.LangJpn() ? "コンティニューしました！" : "You can Continue!";
        m_buttonContinue.SetActive(true);
        m_buttonContinueYes_AD.SetActive(false);
        m_buttonContinueYes_Money.SetActive(false);
        m_buttonContinueNo.SetActive(false);
    }
    /// <summary>
    /// Declining closes the panel and runs the normal stage-loss sequence.
    /// </summary>
    public void ContinueNo(){
        m_canvasContinue.SetActive(false);
        StartCoroutine( FinishGame4Loose() );
    }

    // 結果表示用Canvasのみ表示する
    void SetCanvasGameFinish(){
        // Leaves only the per-stage result panel visible; SetCanvasGameAllFinish does the same for
        // the final result panel.
        m_canvasBase.enabled = false;
        m_canvasMenu.enabled = false;
        m_canvasPlay.enabled = false;
        m_canvasContinue.SetActive(false);
        m_canvasResult.SetActive (true);
        m_canvasResultAll.SetActive (false);
    }

    // 結果表示用Canvasのみ表示する（全試合終了後）
    void SetCanvasGameAllFinish(){
        m_canvasBase.enabled = false;
        m_canvasMenu.enabled = false;
        m_canvasPlay.enabled = false;
        m_canvasContinue.SetActive(false);
        m_canvasResult.SetActive (false);
        m_canvasResultAll.SetActive (true);
    }

    // プレイヤー1が場外へ落ちた時のポーズの種類
    void SetChakusuiCameraPlayer1(){
        // Chooses the right or left landing camera from the side player 1 left the ring on;
        // FinishGame calls it when the CPU takes a round.
        if (m_player1_EvroRexAct.IsOutOfRightSide()) {
            m_cameraMgr.ChakusuiCamera_Right_Player1 ();
        } else {
            m_cameraMgr.ChakusuiCamera_Left_Player1 ();
        }
    }

    // プレイヤー2が場外へ落ちた時のポーズの種類
    void SetChakusuiCameraPlayer2(){
        // Same choice for player 2; FinishGame calls it when player 1 takes a round.
        if (m_player2_EvroRexAct.IsOutOfRightSide()) {
            m_cameraMgr.ChakusuiCamera_Right_Player2 ();
        } else {
            m_cameraMgr.ChakusuiCamera_Left_Player2 ();
        }
    }

    // 試合に合わせた観客の数
    void SetAudience(){
        // Crowd size follows the opponent level: none for level 1 characters, small for level 2,
        // large for level 3, largest for levels 4 and 5, and large for any level not listed.
        switch (NowAILevel) {
        case EvroRexAI.AI_LEVEL.Level1:
        case EvroRexAI.AI_LEVEL.Level1_Girl_Casual_1:
        case EvroRexAI.AI_LEVEL.Level1_Girl_Casual_2:
            m_audienceMgr.SetAudience (AudienceManager.howMany.none);
            break;
        case EvroRexAI.AI_LEVEL.Level2:
        case EvroRexAI.AI_LEVEL.Level2_Girl_Rock_1:
        case EvroRexAI.AI_LEVEL.Level2_Girl_Rock_2:
            m_audienceMgr.SetAudience (AudienceManager.howMany.small);
            break;
        case EvroRexAI.AI_LEVEL.Level3:
        case EvroRexAI.AI_LEVEL.Level3_SuperGirl:
            m_audienceMgr.SetAudience (AudienceManager.howMany.large);
            break;
        case EvroRexAI.AI_LEVEL.Level4:
        case EvroRexAI.AI_LEVEL.Level4_HyperGirl:
        case EvroRexAI.AI_LEVEL.Level4_LadyKnight:
        case EvroRexAI.AI_LEVEL.Level4_Amazoness:
            m_audienceMgr.SetAudience (AudienceManager.howMany.largest);
            break;
        case EvroRexAI.AI_LEVEL.Level5:
        case EvroRexAI.AI_LEVEL.LevelSister_Casual:
        case EvroRexAI.AI_LEVEL.LevelSister_Bikini:
        case EvroRexAI.AI_LEVEL.LevelUnityMask:
        case EvroRexAI.AI_LEVEL.LevelUnityMaskSuper:
        case EvroRexAI.AI_LEVEL.Level5_SpecialForce:
        case EvroRexAI.AI_LEVEL.Level5_GardianOfEarth:
            m_audienceMgr.SetAudience (AudienceManager.howMany.largest);
            break;
        default                        :
            m_audienceMgr.SetAudience (AudienceManager.howMany.large);
            break;
        }
    }

    // ゲームの記録を表示する
    IEnumerator ShowResultBoardForEndless(){
        // UIの表示
        SetCanvasGameFinish();

        // Endless board: every field is blanked and only the max combo and the number of opponents
        // beaten are filled in, so the run totals are not touched here.
        m_textResultTime.text = string.Empty; // Time
        m_textResultTimeRank.text = string.Empty; // Rank
        m_textResultTechniqueRank.text = string.Empty; // Rank
        m_textResultTotal.text = string.Empty; // Total Rank
        m_textResultMaxCombo.text = string.Empty; // Combo Count
        m_textResultTotalValue.text = string.Empty;
        m_labelResultTime.text = string.Empty;
        m_labelResultTechnique.text = string.Empty;
        m_labelResultTotal.text = string.Empty;
        m_textResultTotalClearCount.text = string.Empty;

        if (Common.StatusManager.LangJpn ()) {
            m_labelResultMaxCombo.text = "MAXコンボ数";
        }

        m_textResultMaxCombo.text = m_player1_EvroRexAct.GetMaxComboCount().ToString();
        PlaySound1 ();
        yield return new WaitForSeconds( 0.5f );

        if (Common.StatusManager.LangJpn ()) {
            m_textResultTotalClearCount.text = StageNo + " 人目 撃破!!";
        }
        else{
            m_textResultTotalClearCount.text = "Beat down " + StageNo + " persons!";
        }
        // StageNo is stored as the Endless clear count, so beating the opponent on stage 7 stores
        // 7.
        Common.StatusManager.SetEndlessClearCount (StageNo);

        PlaySound1 ();
        yield return new WaitForSeconds( 0.25f );
    }

    // ゲームの記録を表示する
    IEnumerator ShowResultBoard(){
        // UIの表示
        SetCanvasGameFinish();

        // Fields are blanked first so values appear one at a time, each with a sound and a scaled
        // pause.
        m_textResultTime.text = string.Empty; // Time
        m_textResultTimeRank.text = string.Empty; // Rank
        m_textResultTechniqueRank.text = string.Empty; // Rank
        m_textResultTotal.text = string.Empty; // Total Rank
        m_textResultMaxCombo.text = string.Empty; // Combo Count
        m_textResultTotalValue.text = string.Empty;
        m_textResultTotalClearCount.text = string.Empty;

        if (Common.StatusManager.LangJpn ()) {
            m_labelResultTime.text = "タイム";
        }
        if (Common.StatusManager.LangJpn ()) {
            m_labelResultMaxCombo.text = "MAXコンボ数";
        }
        if (Common.StatusManager.LangJpn ()) {
            m_labelResultTechnique.text = "テクニックランク";
        }
        if (Common.StatusManager.LangJpn ()) {
            m_labelResultTotal.text = "トータルスコア";
        }

        yield return new WaitForSeconds( 0.25f );

        // プレイヤー1のタイム記録表示
        m_textResultTime.text = GetStopWatchTime();
        PlaySound1 ();
        yield return new WaitForSeconds( 0.25f );

        // プレイヤー1のタイムランク表示
        m_textResultTimeRank.text = ConvertValue2Rank(GetScoreTime());
        PlaySound1 ();
        yield return new WaitForSeconds( 0.25f );

        // プレイヤー1のコンボ記録表示
        m_textResultMaxCombo.text = m_player1_EvroRexAct.GetMaxComboCount().ToString();
        PlaySound1 ();
        yield return new WaitForSeconds( 0.25f );

        // プレイヤー1のテクニックランク表示
        m_textResultTechniqueRank.text = ConvertValue2Rank(GetScoreTechnique());
        PlaySound1 ();
        yield return new WaitForSeconds( 0.5f );

        // プレイヤー1の総合スコア表示
        int totalScoreVal = GetTotalScoreValue (GetScoreTime (), m_player1_EvroRexAct.GetMaxComboCount (), GetScoreTechnique ());
        m_textResultTotalValue.text = totalScoreVal.ToString ();
        PlaySound1 ();
        yield return new WaitForSeconds( 0.75f );

        // プレイヤー1の評価ランクと星表示
        int totalRank = GetTotalRank(totalScoreVal);
        TotalTimeInAllGame += GetStopWatchTimeValue ();
        TotalScoreValueInAllGame += totalScoreVal;
        TotalRankInAllGame += totalRank;
        m_textResultTotal.text = ConvertValue2Rank(totalRank);
        PlaySound2 ();
        yield return new WaitForSeconds( 0.65f );
        m_resultStarMgr.IncreaseStar (totalRank);
    }

    // 全ステージクリア時のゲームの記録を表示する
    IEnumerator ShowResultBoardAllFinish(){
        // UIの表示
        SetCanvasGameAllFinish();
        // Home stays hidden until the whole board has been shown and the prize credited.
        m_buttonHome.SetActive (false);

        m_textLastResultTime.text = string.Empty; // Time
        m_textLastResultTotal.text = string.Empty; // Total Rank
        m_textLastResultTotalScoreValue.text = string.Empty; // Total Score
        m_textLastResultPrizeBase.text = string.Empty; // prize
        m_labelLastResultPrizeUnit.text = "money";

        if (Common.StatusManager.LangJpn ()) {
            m_labelLastResultTime.text = "クリアタイム";
        }
        if (Common.StatusManager.LangJpn ()) {
            m_labelLastResultTotal.text = "トータルスコア";
        }
        if (Common.StatusManager.LangJpn ()) {
            m_labelLastResultPrizeBase.text = "基本賞金";
        }
        if (Common.StatusManager.LangJpn ()) {
            m_labelLastResultPrizeBonus.text = "ボーナス賞金";
        }
        if (Common.StatusManager.LangJpn ()) {
            m_labelLastResultPrizeTotal.text = "獲得賞金";
        }

        // A champion's total clear time is checked as a record, and the next difficulty and a
        // player level are unlocked. Second and third place instead have their total score checked
        // as a high score, and get an averaged rank with stars.
        switch (m_playerRank) {
        case AwardManager.Ranking.First:
            m_img1st.SetActive (true);
            yield return new WaitForSeconds (0.8f);
            // プレイヤー1のクリアタイムランキング表示
            m_textLastResultTime.text = TotalTimeInAllGame.ToString ("F");
            // The time is rounded to two decimals through the formatted string, so the stored
            // value matches the one on screen.
            bool isGetNewTime = Common.StatusManager.SetClearTime (m_tournamentInfo.Difficulty, float.Parse (TotalTimeInAllGame.ToString ("F")));
            m_imgNewRecordTime.SetActive (isGetNewTime);
            if (isGetNewTime) {
                m_seMgr.PlayAudienceVoiceBig ();
            }
            UnLockStageDifficult ();
            LevelUpPlayer ();
            PlaySound1 ();
            break;
        case AwardManager.Ranking.Second:
            m_img2nd.SetActive (true);
            if (Common.StatusManager.LangJpn ()) {
                m_textLastResultTime.text = "制覇失敗...";
            } else {
                m_textLastResultTime.text = "Missed the Rank 1st...";
            }
            yield return new WaitForSeconds (0.8f);
            // プレイヤー1のスコアランキング表示
            m_textLastResultTotalScoreValue.text = TotalScoreValueInAllGame.ToString ();
            bool isGetNewScore = Common.StatusManager.SetHighScore (m_tournamentInfo.Difficulty, TotalScoreValueInAllGame);
            m_imgNewRecordScore.SetActive (isGetNewScore);
            if (isGetNewScore) {
                m_seMgr.PlayAudienceVoiceBig ();
            }
            PlaySound1 ();
            yield return new WaitForSeconds (0.8f);
            // プレイヤー1の評価ランクと星表示
            int allTotalRank2 = GetTotalRankAllFinish (TotalRankInAllGame);
            m_textLastResultTotal.text = ConvertValue2Rank (allTotalRank2);
            PlaySound1 ();
            yield return new WaitForSeconds (0.8f);
            m_lastResultStarMgr.IncreaseStar (allTotalRank2);
            break;
        case AwardManager.Ranking.Third:
            m_img3rd.SetActive (true);
            if (Common.StatusManager.LangJpn ()) {
                m_textLastResultTime.text = "制覇失敗...";
            } else {
                m_textLastResultTime.text = "Missed the Rank 1st...";
            }
            yield return new WaitForSeconds (0.8f);
            // プレイヤー1のスコアランキング表示
            m_textLastResultTotalScoreValue.text = TotalScoreValueInAllGame.ToString ();
            bool isGetNewScore2 = Common.StatusManager.SetHighScore (m_tournamentInfo.Difficulty, TotalScoreValueInAllGame);
            m_imgNewRecordScore.SetActive (isGetNewScore2);
            if (isGetNewScore2) {
                m_seMgr.PlayAudienceVoiceBig ();
            }
            PlaySound1 ();
            yield return new WaitForSeconds (0.8f);
            // プレイヤー1の評価ランクと星表示
            int allTotalRank3 = GetTotalRankAllFinish (TotalRankInAllGame);
            m_textLastResultTotal.text = ConvertValue2Rank (allTotalRank3);
            PlaySound1 ();
            yield return new WaitForSeconds (0.8f);
            m_lastResultStarMgr.IncreaseStar (allTotalRank3);
            break;
        }

        yield return new WaitForSeconds (0.8f);
        // 基本賞金表示
        int prizeBase = m_tournamentInfo.GetPrizeBase (m_playerRank);
        int prizeBonus = GetBonusPrize (TotalRankInAllGame);
        yield return new WaitForSeconds (0.4f);
        m_textLastResultPrizeBase.text = prizeBase.ToString ("#,##0");
        PlaySound1 ();
        yield return new WaitForSeconds (0.4f);
        // ボーナス賞金表示
        m_textLastResultPrizeBonus.text = prizeBonus.ToString ("#,##0");
        PlaySound1 ();
        yield return new WaitForSeconds (0.8f);
        // 合計賞金表示
        m_textLastResultPrizeTotal.text = (prizeBase + prizeBonus).ToString ("#,##0");
        PlaySound1 ();
        yield return new WaitForSeconds (0.4f);
        Common.StatusManager.IncreaseMoney (prizeBase + prizeBonus);
        PlaySoundMoney ();

        yield return new WaitForSeconds (1.5f);
        m_buttonHome.SetActive (true);
    }

    void UnLockStageDifficult(){
        // Clearing Easy unlocks Normal and clearing Normal unlocks Hard; any other difficulty,
        // Hard and Endless included, calls the unlock with Easy.
        switch (m_tournamentInfo.Difficulty) {
        case TournamentInformation.DifficultyType.Easy:   Common.StatusManager.UnLockDifficult (TournamentInformation.DifficultyType.Normal); break;
        case TournamentInformation.DifficultyType.Normal: Common.StatusManager.UnLockDifficult (TournamentInformation.DifficultyType.Hard);   break;
        default: Common.StatusManager.UnLockDifficult (TournamentInformation.DifficultyType.Easy);   break;
        }
    }
    void LevelUpPlayer(){
        // Sets the player level for the cleared difficulty: 5, 10 or 15, and 5 for any other
        // difficulty.
        switch (m_tournamentInfo.Difficulty) {
        case TournamentInformation.DifficultyType.Easy:   Common.StatusManager.SetPlayerLevel (5);  break;
        case TournamentInformation.DifficultyType.Normal: Common.StatusManager.SetPlayerLevel (10); break;
        case TournamentInformation.DifficultyType.Hard:   Common.StatusManager.SetPlayerLevel (15); break;
        default: Common.StatusManager.SetPlayerLevel (5); break;
        }
    }

    /// <summary>
    /// キャラクターへの表彰式.
    /// </summary>
    /// <returns>The award.</returns>
    /// <param name="playerRanking">Player ranking.</param>
    public  IEnumerator SetAward(AwardManager.Ranking playerRanking) {
        // 表彰式が終了したらフィードアウトしていく
        m_canvasResult.SetActive(false);

        // The music stops and the screen fades to the cover over two seconds, so the podium is set
        // up out of sight.
        m_bgmMgr.MusicClear ();
        FadeIn (2.0f);
        ButtonInit ();
        yield return new WaitForSeconds (2.0f);

        // 表彰式（受賞式）を開始
        m_seMgr.PlayChampion ();
        // Turning NowPlaying off stops MonitoringAlive, and setting m_nowFinishing keeps Update
        // from starting another FinishGame during the ceremony.
        NowPlaying = false;
        m_nowFinishing = true;
        // The podium uses the opponents of the final and the semi-final, found by their AI levels.
        GameObject objFirstPlayer2 = m_cpuMgr.GetObjectByLevel(m_tournamentInfo.GetFinalBattleAI()).CharObj;
        GameObject objSecondPlayer3 = m_cpuMgr.GetObjectByLevel(m_tournamentInfo.GetSemiFinalBattleAI()).CharObj;

        // Arguments are the rank, then the first, second and third place objects; the player takes
        // the slot for the given rank and the two CPUs fill the other slots in order.
        switch (playerRanking) {
        case AwardManager.Ranking.First:       m_awardMgr.ShowVictoryStand (AwardManager.Ranking.First, m_Player1_Object, objFirstPlayer2, objSecondPlayer3); break;
        case AwardManager.Ranking.Second:      m_awardMgr.ShowVictoryStand (AwardManager.Ranking.Second, objFirstPlayer2, m_Player1_Object, objSecondPlayer3); break;
        case AwardManager.Ranking.Third:       m_awardMgr.ShowVictoryStand (AwardManager.Ranking.Third, objFirstPlayer2, objSecondPlayer3, m_Player1_Object); break;
        }

        FadeOut (2.0f);
        // Six scaled seconds for the fade and the ceremony before the clear music and the final
        // board.
        yield return new WaitForSeconds (6f);

        // 全ステージ終了時のゲーム結果表示を開始
        m_bgmMgr.PlayGameClearMusic ();
        yield return new WaitForSeconds (1.0f);
        yield return StartCoroutine (ShowResultBoardAllFinish ());
    }

    #region 音系関連
    /// <summary>
    /// One-shot sounds at full volume on this object's AudioSource, which Start fetches; a call
    /// before Start would have no source to play on.
    /// </summary>
    void PlaySound1(){
        m_audio.PlayOneShot( m_audioResult1, 1f );
    }

    void PlaySound2(){
        m_audio.PlayOneShot( m_audioResult2, 1f );
    }

    void PlaySoundMoney(){
        m_audio.PlayOneShot( m_audioResultMoney, 1f );
    }
    #endregion 音系関連

    #region ランク評価繋がりの計算
    /// <summary>
    /// Maps a rank number to a letter: 5 S, 4 A, 3 B, 2 C, 1 D, 0 a dash; any other value, such as
    /// 6 or -1, shows D.
    /// </summary>
    string ConvertValue2Rank(int val){
        switch (val) {
        case 5: return "S";
        case 4: return "A";
        case 3: return "B";
        case 2: return "C";
        case 1: return "D";
        case 0: return "-";
        default: return "D";
        }
    }
    /// <summary>
    /// Integer division, then a cap at 5: 1430 gives 3, 2500 gives 6 capped to 5, and 399 gives 0.
    /// </summary>
    int GetTotalRank(int totalScore){
        int ret = Mathf.FloorToInt (totalScore / 400);
        UnityEngine.Debug.Log ("total=>" + ret);
        return 5 <= ret ? 5 : ret;
    }
    int GetTotalScoreValue(int rankTime, int comboCnt, int rankTech){

        int timePoint, comboPoint, techPoint;
        // The combo count adds to the time part as well as to its own part, so each combo is worth
        // 110 points. A time rank of 0 keeps the full 1000.
        timePoint = 1000 - Mathf.FloorToInt(rankTime * 100) + comboCnt * 10;
        comboPoint = 100 * comboCnt;
        techPoint = 100 * rankTech;

        return timePoint + comboPoint + techPoint;
    }
    int GetTotalRankAllFinish(int allSumRank){
        // Integer division by the current StageNo, capped at 5.
        int ret = Mathf.FloorToInt (allSumRank / GamePlayManager.StageNo);
        UnityEngine.Debug.Log ("total=>" + ret);
        return 5 <= ret ? 5 : ret;
    }
    int GetBonusPrize(int allSumRank){
        float rate = 0f;
        switch (m_playerRank) {
        case AwardManager.Ranking.First:  rate = 2f; break;
        case AwardManager.Ranking.Second: rate = 1f; break;
        case AwardManager.Ranking.Third:  rate = 0.5f; break;
        }

        // Bonus is the summed rank times 200, 100 or 50 for first, second or third place. Any
        // other ranking leaves rate at 0 and gives no bonus. Example: summed rank 13 as champion
        // gives 2600.
        int bonus = allSumRank * Mathf.FloorToInt (100f * rate);
        return bonus;
    }

    // 最速クリアタイムを取得する
    int GetScoreTime(){
        // Second and third place skip timing and return 0. Otherwise the stage time string is
        // parsed back: 25 s or less gives 5, up to 30 gives 4, up to 40 gives 3, up to 50 gives 2,
        // and slower gives 1, so 27.46 gives 4.
        if (m_playerRank == AwardManager.Ranking.Second || m_playerRank == AwardManager.Ranking.Third) { return 0; }
        float point = float.Parse( GetStopWatchTime() );
        if (point <= 25f) {
            return 5;
        } else if (point <= 30f) {
            return 4;
        } else if (point <= 40f) {
            return 3;
        } else if (point <= 50f) {
            return 2;
        } else {
            return 1;
        }
    }

    // テクニックスコアを返す
    int GetScoreTechnique(){
        // Technique points: 3 for each big attack counted on the CPU fighter, 2 for each of player
        // 1's clean dodges, 1 for each successful guard, plus player 1's max combo. Example: 2, 3,
        // 1 and combo 4 give 6 + 6 + 1 + 4 = 17, rank 4; the thresholds are 20, 15, 10 and 5.
        int point = 0;
        point += (m_player2_EvroRexAct.GetBigAttackCount() * 3);
        point += m_player1_EvroRexAct.GetCleanDodgeCount() * 2;
        point += m_player1_EvroRexAct.GetGuardSuccessCount();
        point += m_player1_EvroRexAct.GetMaxComboCount ();

        UnityEngine.Debug.Log ( m_player2_EvroRexAct.GetBigAttackCount() + " / " + m_player1_EvroRexAct.GetCleanDodgeCount() + " / " + m_player1_EvroRexAct.GetGuardSuccessCount() );

        if (20 <= point) {
            return 5;
        } else if (15 <= point) {
            return 4;
        } else if (10 <= point) {
            return 3;
        } else if (5 <= point) {
            return 2;
        } else {
            return 1;
        }	
    }
    #endregion ランク評価繋がりの計算

    /// <summary>
    /// Round winner flags: MonitoringAlive sets them, FinishGame reads them to pick its branch, and
    /// Start and GameStart clear them.
    /// </summary>
    bool m_isWinner1P, m_isWinner2P;
}
}
