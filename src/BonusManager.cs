/*
 * Lets the player watch a rewarded video ad for an in-game money bonus, shown through a text
 * field. Each frame, the reward button is enabled only while StatusManager reports that a reward
 * can be taken. ShowRewardAd hands HandleShowResultContinue to the AdvertiseManager as a callback.
 * The callback acts on the ad result and clears the message five seconds later.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Common;
using UnityEngine.Advertisements;

/// <summary>
/// ログインボーナスクラス
/// </summary>
public class BonusManager : MonoBehaviour {

    #region Inspecter用設定項目

    [SerializeField]
    private Button m_buttonReward;

    [SerializeField]
    private Text m_textResult;

    #endregion

    #region 定数

    private const int ON = 1;

    private const int OFF = 0;

    #endregion

    private float _adTime;//広告視聴猶予時間

    /// <summary>
    /// 時間判定(秒)
    /// </summary>
    private const float JUDGETIME = 20;

    private AdvertiseManager m_adMgr;

    #region 初期化

    /// <summary>
    /// Prefab生成時の初期化
    /// </summary>
    void Awake () {
        // The scene must contain an object with exactly this name and an AdvertiseManager on it,
        // or later ad calls fail on a null reference.
        m_adMgr = GameObject.Find("AdvertiseManager").GetComponent<AdvertiseManager>();

    }

    /// <summary>
    /// Start処理
    /// </summary>
    void Start () {

        ClearText();

    }

    /// <summary>
    /// テキストを削除する
    /// </summary>
    private void ClearText ()
    {
        m_textResult.text = string.Empty;
    }

    #endregion

    /// <summary>
    /// 更新時処理
    /// </summary>
    void Update () {

        if (m_buttonReward != null)
        {
            // The button state is polled every frame, so it turns back on by itself once
            // StatusManager allows a reward again.
            m_buttonReward.interactable = StatusManager.CanGetReward();
        }
    }

    #region 広告表示関連

    /// <summary>
    /// リワードビデオ広告を表示する
    /// </summary>
    public void ShowRewardAd()
    {
        // The result comes back asynchronously, so the message is set in the callback and not
        // here.
        m_adMgr.ShowRewardAD(new Action<ShowResult>(HandleShowResultContinue));
    }

    /// <summary>
    /// 広告視聴後のコールバック（ゲーム続行）
    /// </summary>
    /// <param name="result">広告視聴結果</param>
    private void HandleShowResultContinue(ShowResult result)
    {

        switch (result)
        {
            // Only a fully watched ad grants money and moves the next reward date forward, which
            // in turn turns off the button.
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");

                //報酬を付与
                StatusManager.GetReward();

                //リワードGET日を更新
                StatusManager.SetNextRewardGetDateTime();

                //メッセージ表示
                m_textResult.text = StatusManager.LangJpn() ? StatusManager.rewardUnityAdsPoint.ToString() + "money を獲得しました!" : "Get " + StatusManager.rewardUnityAdsPoint.ToString() + "money";

                break;
            // Skipped and failed ads only show a message, so the player can try again.
            case ShowResult.Skipped:

                Debug.Log("The ad was skipped before reaching the end.");

                //メッセージ表示
                m_textResult.text = StatusManager.LangJpn() ? "途中でスキップしました。" : "The ad was skipped before reaching the end.";

                break;
            case ShowResult.Failed:

                Debug.LogError("The ad failed to be shown.");

                //メッセージ表示
                m_textResult.text = StatusManager.LangJpn() ? "広告の取得に失敗しました。" : "The ad failed to be shown.";

                break;
        }

        // Invoke looks up the method by its string name, so renaming ClearText silently stops the
        // message from being cleared.
        Invoke("ClearText", 5);
    }
    #endregion

#pragma warning disable 0168
    /// <summary>
    /// プレイヤーがログインボーナスを取得することが可能か？
    /// </summary>
    /// <returns></returns>
    private bool CanGetLoginBonus()
    {
        _adTime = Time.realtimeSinceStartup - _adTime;
        if (JUDGETIME <= _adTime)
        {
            return true;
        }
        return false;
    }
#pragma warning restore 0168
}
