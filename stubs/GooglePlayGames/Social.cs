// Stand-in for sign-in through UnityEngine.Social (the Google Play Games platform behind it): a machine
// with no account, so signing in answers "not signed in"; each request is written to the console.
using System;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine
{
    using UnityEngine.SocialPlatforms;

    public static partial class Social
    {
        public static ILocalUser localUser { get; } = new NoAccount();

        public static void ShowLeaderboardUI() => Engine.Print("[sign-in] leaderboard asked: not signed in");

        sealed class NoAccount : ILocalUser
        {
            public void Authenticate(Action<bool> callback)
            {
                Engine.Print("[sign-in] sign in: no account");
                callback(false);
            }
        }
    }
}
