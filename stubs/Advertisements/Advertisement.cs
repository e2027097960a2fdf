// Stand-in for the ads service (UnityEngine.Advertisements): an ad is shown as a console line and
// reported as watched to the end; a test may set another result (NextResult).
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public partial class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static partial class Advertisement
    {
        public static ShowResult NextResult = ShowResult.Finished;
        public static bool isSupported => true;
        public static bool isInitialized { get; private set; }
        public static void Initialize(string gameId, bool testMode) { isInitialized = true; }
        public static bool IsReady() => isInitialized;
        public static bool IsReady(string placementId) => isInitialized;
        public static void Show() => Show(null, null);
        public static void Show(string placementId, ShowOptions options)
        {
            Engine.Print("[ad] " + (placementId ?? "video") + " shown: " + NextResult);
            options?.resultCallback?.Invoke(NextResult);
        }
    }
}
