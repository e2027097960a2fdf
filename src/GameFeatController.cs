/*
 * Drives an Android ad plugin from Unity through JNI: each method gets the current Android
 * activity from UnityPlayer and calls a static method on a plugin Java class. Start keeps the
 * object across scene loads and runs InitGF, which initialises the plugin and places three icon
 * ads in a row. OnApplicationPause stops the icon ads when the app is paused and reactivates and
 * restarts them on resume. The popup loaders use a second Java class, and the private did/fail
 * handlers log popup events, with the finish event quitting the app.
 */
using UnityEngine;



/// <summary>
/// gamefeatを利用した広告表示部分のクラス
/// </summary>
public class GameFeatController : SingletonMonoBehaviour<GameFeatController>
{
    // Start is called before the first frame update
    void Start()
    {
        // Keeps this object across scene loads, so the pause and resume handling below stays
        // active in every scene.
        DontDestroyOnLoad(this.gameObject);

        InitGF();
    }

    public void InitGF()
    {
        // currentActivity is the running Android activity; the plugin calls take it as their first
        // argument, except setPopupProbability.
        var unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        var context = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
        var gfClass = new AndroidJavaClass("com.rentracks.gamefeatplugin.MainActivity");
        gfClass.CallStatic("initGameFeat", context);

        int screenWidth = Screen.width;
        int screenHeight = Screen.height;

        // Integer division splits the screen into five columns and nine rows; e.g. 1080x1920 gives
        // 216 by 213, since 1920/9 is truncated.
        int adSizeW = screenWidth / 5;
        int adSizeH = screenHeight / 9;

        // Two twelfths of the height, truncated at the division: 1920/12 = 160, so the value is
        // 320.
        int adStartY = (screenHeight / 12) * 2;

        gfClass.CallStatic("initIconAd", context);
        // Registers three icons side by side at offsets of one, two and three icon widths (216,
        // 432 and 648 in the example), leaving the first and last columns empty; loadIconAd is
        // called only after all three are set.
        gfClass.CallStatic("setIconAd", context, adSizeW, adSizeH, adSizeW, adStartY);
        gfClass.CallStatic("setIconAd", context, adSizeW, adSizeH, adSizeW * 2, adStartY);
        gfClass.CallStatic("setIconAd", context, adSizeW, adSizeH, adSizeW * 3, adStartY);
        gfClass.CallStatic("loadIconAd", context);

    }

    /// <summary>
    /// Unity calls this with true when the app goes to the background and false when it returns.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            var unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            var context = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
            var gfClass = new AndroidJavaClass("com.rentracks.gamefeatplugin.MainActivity");
            gfClass.CallStatic("stopIconAd", context);

        }
        else
        {
            // On resume the plugin is activated again before the icon ads are restarted.
            var unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            var context = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
            var gfClass = new AndroidJavaClass("com.rentracks.gamefeatplugin.MainActivity");

            gfClass.CallStatic("activateGF", context, false, true, false);   // for unlock ad
            gfClass.CallStatic("startIconAd", context);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Same stop call as the pause branch of OnApplicationPause.
    /// </summary>
    private void stopIconAd()
    {
        var unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        var context = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
        var gfClass = new AndroidJavaClass("com.rentracks.gamefeatplugin.MainActivity");
        gfClass.CallStatic("stopIconAd", context);
    }

    private void startIconAd()
    {
        var unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        var context = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
        var gfClass = new AndroidJavaClass("com.rentracks.gamefeatplugin.MainActivity");
        gfClass.CallStatic("startIconAd", context);

    }


    public void invisibleIconAd()
    {
        var unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        var context = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
        var gfClass = new AndroidJavaClass("com.rentracks.gamefeatplugin.MainActivity");

    }

    public void visibleIconAd()
    {
        var unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        var context = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
        var gfClass = new AndroidJavaClass("com.rentracks.gamefeatplugin.MainActivity");

    }


    public void loadGF()
    {
        var unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        var context = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
        var gfClass = new AndroidJavaClass("com.rentracks.gamefeatplugin.MainActivity");
        gfClass.CallStatic("show", context);
    }

    public void showWall()
    {
        var unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        var context = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
        var gfClass = new AndroidJavaClass("com.rentracks.gamefeatplugin.MainActivity");
        gfClass.CallStatic("showWallAds", context);

    }


    /// <summary>
    /// Uses a different plugin class from the icon and wall calls; "Main Camera" is passed as a
    /// GameObject name string, not an object reference.
    /// </summary>
    public void loadExitPoupGF()
    {
        var gfClass = new AndroidJavaClass("jp.basicinc.gamefeat.android.unity.GameFeatUnityPlugin");
        var unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        var context = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
        gfClass.CallStatic("loadExitPopupAd", context, "Main Camera");
    }

    public void loadPoupGF()
    {
        var gfClass = new AndroidJavaClass("jp.basicinc.gamefeat.android.unity.GameFeatUnityPlugin");
        var unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        var context = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
        gfClass.CallStatic("setPopupProbability", 1); // Set Popup Ads Receiver's probability to show.
        gfClass.CallStatic("loadPopupAd", context, "Main Camera");
    }

    /// <summary>
    /// These handlers each take one string, the shape of messages sent from Java through
    /// UnitySendMessage, which reaches them only on a GameObject carrying this component.
    /// </summary>
    private void didShowGameFeatPopup(string msg)
    {
        Debug.Log("didShowGameFeatPopup");
    }

    private void didCloseGameFeatPopup(string msg)
    {
        Debug.Log("didCloseGameFeatPopup");
    }

    private void didFinishGameFeatPopup(string msg)
    {
        Debug.Log("didFinishGameFeatPopup");
        // Ends the app once the popup reports finishing; Unity ignores Quit in the Editor.
        Application.Quit();
    }

    private void failGameFeatPopupData(string msg)
    {
        Debug.Log("failGameFeatPopupData");
    }
}
