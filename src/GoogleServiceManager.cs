/*
 * Signs the user in to Google Play Games at Start and writes the outcome to a text label;
 * ShowLeaderBoard opens the leaderboard UI through Unity's Social API.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames.BasicApi;
using GooglePlayGames;

using Common;


public class GoogleServiceManager : MonoBehaviour
{
    [SerializeField]
    Text m_textInfo;

    // Start is called before the first frame update
    void Start()
    {
        Init();

        // The configuration is installed before Activate, and Activate runs before Authenticate,
        // so Social.localUser and Social.ShowLeaderboardUI go through Play Games.
        var config = new PlayGamesClientConfiguration.Builder()
           .Build();
        PlayGamesPlatform.InitializeInstance(config);
        // Google Play ゲームサービス起動
        PlayGamesPlatform.Activate();
        Social.localUser.Authenticate((bool success) =>
        {
            // ログイン成功☆
            if (success)
            {
                m_textInfo.text = "サインイン成功";
            }

            else　// ログイン失敗…
            {
                m_textInfo.text = "サインイン失敗";
            }
        });
    }

    public void Init()
    {
        if (m_textInfo != null)
        {
            m_textInfo.text = string.Empty;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ShowLeaderBoard()
    {
        Social.ShowLeaderboardUI();
    }
}
