// Stand-in for sign-in (GooglePlayGames, GooglePlayGames.BasicApi): the Google Play Games platform on a
// machine with no account. Activating it is written to the console; signing in goes through Social.
namespace GooglePlayGames.BasicApi
{
    public partial class PlayGamesClientConfiguration
    {
        public partial class Builder
        {
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
        }
    }
}

namespace GooglePlayGames
{
    using GooglePlayGames.BasicApi;
    using UnityEngine;

    public partial class PlayGamesPlatform
    {
        public static void InitializeInstance(PlayGamesClientConfiguration configuration) { }
        public static void Activate() => Engine.Print("[sign-in] Google Play Games activated");
    }
}
