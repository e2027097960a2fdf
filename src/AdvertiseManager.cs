using UnityEngine;

using UnityEngine.Advertisements; // Untyでは必須

/// <summary>
/// Kept across scene loads; ButtonManager looks it up by the GameObject name AdvertiseManager, so
/// that name must not change.
/// </summary>
public class AdvertiseManager : SingletonMonoBehaviour<AdvertiseManager>
{
    private string gameId = "YOUR_UNITY_ADS_GAME_ID";

    // Use this for initialization
    void Start()
    {

        DontDestroyOnLoad(gameObject);
        // Initialize only where ads are supported; the false argument turns test mode off.
        if(Advertisement.isSupported)Advertisement.Initialize(gameId, false);
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// 報酬動画広告を表示させる。
    /// </summary>
    /// <param name="callBack"></param>
    public void ShowRewardAD(System.Action<ShowResult> callBack)
    {
        // 報酬動画広告が利用可能かチェックする。
        if (Advertisement.IsReady("rewardedVideo"))
        {
            // 広告のオプションを設定する。
            ShowOptions option = new ShowOptions() { resultCallback = callBack };

            // 広告を表示する。
            Advertisement.Show("rewardedVideo", option);
        }
    }

    /// <summary>
    /// 広告を表示させる。
    /// </summary>
    public void ShowAD()
    {

        // 広告の準備ができているか確認
        if (Advertisement.IsReady())
        {
            // Nothing is shown when no ad is ready, and callers never wait for the ad to end.
            Advertisement.Show();
        }
    }
}
