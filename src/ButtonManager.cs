/*
 * Button handlers for the menus. Each GoTo method starts the StartLoading coroutine with a fixed
 * scene name, and the option buttons pass quality, BGM and voice choices on to
 * Common.StatusManager. StartLoading shows the loading canvas, pauses for a second, and then loads
 * the scene in the background while filling the progress bar. It lets the new scene take over only
 * once loading has reached its hold point. The WithAds variants first ask the AdvertiseManager
 * found in Awake to show an ad and then load the same way.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class ButtonManager : MonoBehaviour
{
    /// <summary>
    /// ローディングメッセージ
    /// </summary>
    [SerializeField]
    private UnityEngine.UI.Text _loadingMessage;

    /// <summary>
    /// ロード中バー
    /// </summary>
    [SerializeField]
    private UnityEngine.UI.Slider _loadingBar;

    /// <summary>
    /// Start hides this only when it is assigned, but OpenPanelGroup and ClosePanelGroup use it
    /// directly, so it must be set before those buttons are used.
    /// </summary>
    [SerializeField]
    private GameObject _panelGroup;

    [SerializeField]
    private GameObject _canvasLoading;

    /// <summary>
    /// 遷移する広告
    /// </summary>
    private AdvertiseManager m_adMgr;

    /// <summary>
    /// ローディング中
    /// </summary>
    private AsyncOperation _async;


    /// <summary>
    /// 最初の処理
    /// </summary>
    void Awake()
    {
        // Found by GameObject name, so an object named exactly AdvertiseManager that carries that
        // component must exist when this Awake runs; the WithAds methods depend on it.
        m_adMgr = GameObject.Find("AdvertiseManager").GetComponent<AdvertiseManager>();
    }

    /// <summary>
    /// Use this for initialization
    /// </summary>
    void Start()
    {
        if (_panelGroup != null) { 
            ClosePanelGroup();
        }

        // Keeps the loading screen hidden until StartLoading turns it on.
        _canvasLoading.SetActive(false);
    }

    /// <summary>
    /// Update is called once per frame
    /// </summary>
    void Update()
    {

    }


    /// <summary>
    /// ローディングキャンバスが開く
    /// </summary>
    private void ShowLoadingCanvas()
    {
        if (_canvasLoading != null)
        {
            _canvasLoading.SetActive(true);
        }
    }

    /// <summary>
    /// ストアのレビューページを開く
    /// </summary>
    public void GoToReview()
    {
        string url = "https://play.google.com/store/apps/details?id=ralroro.evrorex";
        Application.OpenURL(url);
    }

    /// <summary>
    /// 低解像度に変更して読み込む
    /// </summary>
    public void SetResolution_Low()
    {
        // Stores the level and then applies it; the Mid and This handlers make the same two calls
        // with Middle and High.
        Common.StatusManager.SetQualityLevel(Common.StatusManager.QualityLevel.Low);
        Common.StatusManager.LoadQualityLevel();
    }

    /// <summary>
    /// 　中解像度に変更して読み込む
    /// </summary>
    public void SetResolution_Mid()
    {
        Common.StatusManager.SetQualityLevel(Common.StatusManager.QualityLevel.Middle);
        Common.StatusManager.LoadQualityLevel();
    }

    /// <summary>
    /// 高解像度に変更して読み込む
    /// </summary>
    public void SetResolution_This()
    {
        Common.StatusManager.SetQualityLevel(Common.StatusManager.QualityLevel.High);
        Common.StatusManager.LoadQualityLevel();
    }


    /// <summary>
    /// Evrorexのロビーに広告を出しながら遷移する
    /// </summary>
    public void GoToEvroRexLobbyWithAds()
    {
        // ShowAD shows an ad only if one is ready and takes no result callback, so the scene load
        // starts as soon as the call returns.
        m_adMgr.ShowAD();

        StartCoroutine(StartLoading("EvroRex_Lobby"));
    }

    /// <summary>
    /// Evrorexのロビーに遷移する
    /// </summary>
    public void GoToEvroRexLobby()
    {
        StartCoroutine(StartLoading("EvroRex_Lobby"));
    }

    /// <summary>
    /// Evrorexのシングル遊びに遷移する
    /// </summary>
    public void GoToEvroRexSingle()
    {
        StartCoroutine(StartLoading("EvroRex_Single"));
    }

    /// <summary>
    /// Evrorexのキャラガチャに遷移する
    /// </summary>
    public void GoToEvroRexGacha()
    {
        StartCoroutine(StartLoading("EvroRex_Gacha"));
    }

    /// <summary>
    /// Evrorexのシングル遊びに広告を出力しながら遷移する。
    /// </summary>
    public void GoToEvroRexSingleWithAds()
    {
        // Does the same as GoToEvroRexSingle, after first asking AdvertiseManager to show an ad if
        // one is ready.
        m_adMgr.ShowAD();

        if (0 < Common.StatusManager.nowPlayCount && Common.StatusManager.nowPlayCount % Common.StatusManager.playCountForAD == 0)
        {
        }

        StartCoroutine(StartLoading("EvroRex_Single"));
    }

    /// <summary>
    /// BGMを有効にする
    /// </summary>
    public void SetEnableBgm()
    {
        Common.StatusManager.EnableBGM();
    }

    /// <summary>
    /// BGMを無効にする
    /// </summary>
    public void SetDisableBgm()
    {
        Common.StatusManager.DisableBGM();
    }

    /// <summary>
    /// ボイスを有効にする
    /// </summary>
    public void SetEnableVoice()
    {
        Common.StatusManager.EnableVoice();
    }

    /// <summary>
    /// ボイスを無効にする
    /// </summary>
    public void SetDisableVoice()
    {
        Common.StatusManager.DisableVoice();
    }

    /// <summary>
    /// Evrorexのマルチ遊びに遷移する
    /// </summary>
    public void GoToEvroRexMulti()
    {
        StartCoroutine(StartLoading("EvroRex_Multi"));
    }

    /// <summary>
    /// Evrorexのクローゼットに遷移する
    /// </summary>
    public void GoToEvroRexCloset()
    {
        StartCoroutine(StartLoading("EvroRex_Closet"));
    }

    /// <summary>
    /// Evrorexのコレクションに遷移する
    /// </summary>
    public void GoToEvroRexCollection()
    {
        StartCoroutine(StartLoading("EvroRex_Collection"));
    }


    /// <summary>
    /// ドレスルームに遷移する
    /// </summary>
    public void GoToDressRoom()
    {
        StartCoroutine(StartLoading("DressRoom"));
    }

    /// <summary>
    /// 作業場に遷移する
    /// </summary>
    public void GoToWorkSpace()
    {
        StartCoroutine(StartLoading("WorkSpace"));
    }

    /// <summary>
    /// 写真撮影場所に遷移する
    /// </summary>
    public void GoToPhotoSpace()
    {
        StartCoroutine(StartLoading("PhotoSpace"));
    }

    /// <summary>
    /// 写真撮影場所に遷移する
    /// </summary>
    public void GoToPhotoSpace_Town()
    {
        StartCoroutine(StartLoading("PhotoSpace_Town"));
    }

    /// <summary>
    /// 格闘のリングに遷移する
    /// </summary>
    public void GoToBattleSpace()
    {
        StartCoroutine(StartLoading("BattleSpace"));
    }

    /// <summary>
    /// 対戦相手選択に遷移する
    /// </summary>
    public void GoToSelectTarget()
    {
        StartCoroutine(StartLoading("SelectTarget"));
    }

    /// <summary>
    /// 対戦相手選択に遷移する
    /// </summary>
    public void GoToSelectTarget_Tutorial()
    {
        StartCoroutine(StartLoading("SelectTarget_Tutorial"));
    }

    /// <summary>
    /// ルームに遷移する
    /// </summary>
    public void GoToMyClosetRoom()
    {
        StartCoroutine(StartLoading("MyRoom"));
    }

    /// <summary>
    /// ショップに遷移する
    /// </summary>
    public void GoToShop()
    {
        StartCoroutine(StartLoading("Shop_Multi"));
    }


    /// <summary>
    /// サロンに遷移する
    /// </summary>
    public void GoToSalon()
    {
        StartCoroutine(StartLoading("Salon"));
    }

    /// <summary>
    /// サロンに遷移する
    /// </summary>
    public void GoToSalon_Tutorial()
    {
        StartCoroutine(StartLoading("Salon_Tutorial"));
    }

    /// <summary>
    /// テストに遷移する
    /// </summary>
    public void GoToTest()
    {
        StartCoroutine(StartLoading("DriveTest"));
    }

    /// <summary>
    /// タイトルに遷移する
    /// </summary>
    public void GoToTitle()
    {
        StartCoroutine(StartLoading("title"));
    }

    /// <summary>
    /// SNSに遷移する
    /// </summary>
    public void GoToSNS()
    {
        StartCoroutine(StartLoading("SNS"));
    }

    /// <summary>
    /// パネルグループを開く
    /// </summary>
    public void OpenPanelGroup()
    {
        _panelGroup.SetActive(true);
    }

    /// <summary>
    /// パネルグループを閉じる
    /// </summary>
    public void ClosePanelGroup()
    {
        _panelGroup.SetActive(false);
    }

    /// <summary>
    /// ゲームを終了する
    /// </summary>
    public void GameQuit()
    {
        // Has no effect when running in the Unity editor; in a built player it closes the
        // application.
        Application.Quit();
    }

    /// <summary>
    /// This coroutine runs behind every GoTo method: it shows the loading canvas, pauses, then
    /// loads sceneName and reports its progress on _loadingBar.
    /// </summary>
    private IEnumerator StartLoading(string sceneName) {

        ShowLoadingCanvas();

        // WaitForSeconds uses scaled time, so this pause would never end while Time.timeScale is
        // 0.
        yield return new WaitForSeconds(1f);

        _async = SceneManager.LoadSceneAsync(sceneName);
        // While activation is held off, Unity loads the scene only up to progress 0.9 and waits
        // there, and the loop below relies on that to finish.
        _async.allowSceneActivation = false;

        // Copies the progress to the bar once per frame; for example, a progress of 0.45 shows as
        // 0.45 on a 0–1 slider, so inside this loop the bar never passes 0.9.
        while (_async.progress < 0.9f)
        {
            _loadingBar.value = _async.progress;
            yield return 0;
        }

        // Fills the bar before the switch, because the held load stops short of 1.
        _loadingBar.value = 1f;
        // Releasing the hold lets the load finish and the new scene replace the current one.
        _async.allowSceneActivation = true;
        // Waits for that last step to complete.
        yield return _async;
    }
}
